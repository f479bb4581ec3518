// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): Application, NameSpace, MAPIFolder.
// The default calendar and the category list are kept in outlook.xml beside the program; each Application reads it when
// created and writes it back on every Save, Delete and category change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
	public class Application
	{
		internal readonly string _sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outlook.xml");
		internal readonly List<AppointmentItem> _Items = new List<AppointmentItem>();

		public Application()
		{
			Session = new NameSpace(this);
			if (!File.Exists(_sFile))
			{
				return;
			}
			XElement x = XElement.Load(_sFile);
			_Items.AddRange(x.Elements("appointment").Select(a => AppointmentItem.Read(this, a)));
			Session.Categories._List.AddRange(x.Elements("category").Select(c => new Category { Name = (string)c.Attribute("name"), Color = AppointmentItem.Read(c, "color", OlCategoryColor.olCategoryColorNone) }));
		}

		public NameSpace Session { get; }

		public NameSpace GetNamespace(string Type) { return Session; }

		public object CreateItem(OlItemType ItemType) { return new AppointmentItem(this); }

		internal void Write()
		{
			new XElement("outlook", _Items.Select(a => a.Write()),
			             Session.Categories._List.Select(c => new XElement("category", new XAttribute("name", c.Name), new XAttribute("color", c.Color)))).Save(_sFile);
		}
	}

	public class NameSpace
	{
		private readonly Application _App;

		internal NameSpace(Application this_App)
		{
			_App = this_App;
			Categories = new Categories(this_App);
		}

		public Categories Categories { get; }

		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) { return new MAPIFolder(_App); }
	}

	public class MAPIFolder
	{
		private readonly Application _App;

		internal MAPIFolder(Application this_App) { _App = this_App; }

		/// <summary>A snapshot of the calendar: deleting an item does not change an Items already taken.</summary>
		public Items Items { get { return new Items(_App._Items.ToList()); } }
	}
}
