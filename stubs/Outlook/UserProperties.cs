// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): UserProperties, UserProperty,
// Categories, Category.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
	public class UserProperties
	{
		internal readonly List<UserProperty> _List = new List<UserProperty>();

		/// <summary>The property of that name, or null.</summary>
		public UserProperty Find(string Name, object Custom) { return _List.Find(p => p.Name == Name); }

		public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat)
		{
			var p = Find(Name, null) ?? new UserProperty { Name = Name };
			_List.Remove(p);
			_List.Add(p);
			return p;
		}
	}

	public class UserProperty
	{
		public string Name { get; set; }
		/// <summary>dynamic, as Outlook's embedded interop types give it: Value == "text" compares the text.</summary>
		public dynamic Value { get; set; }
	}

	public class Categories : IEnumerable
	{
		private readonly Application _App;
		internal readonly List<Category> _List = new List<Category>();

		internal Categories(Application this_App) { _App = this_App; }

		public IEnumerator GetEnumerator() { return _List.GetEnumerator(); }

		public Category Add(string Name, OlCategoryColor Color)
		{
			var c = new Category { Name = Name, Color = Color };
			_List.Add(c);
			_App.Write();
			return c;
		}

		public void Remove(string Index)
		{
			_List.RemoveAll(c => string.Compare(c.Name, Index, true) == 0);
			_App.Write();
		}
	}

	public class Category
	{
		public string Name { get; set; }
		public OlCategoryColor Color { get; set; }
	}
}
