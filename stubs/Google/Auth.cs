// Stand-in for the Google APIs client sign-in (Google.Apis.Auth.OAuth2, Google.Apis.Util.Store, Google.Apis.Services):
// reads the client secrets and signs in without network; the calendar it opens is kept in the sign-in store's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Util.Store;

namespace Google.Apis.Auth.OAuth2
{
	public class ClientSecrets
	{
		public string ClientId { get; set; }
	}

	public class GoogleClientSecrets
	{
		public ClientSecrets Secrets { get; set; }

		/// <summary>Reads the client_id of a client secrets JSON file ("installed" or "web" application).</summary>
		public static GoogleClientSecrets FromStream(Stream stream)
		{
			Match m = Regex.Match(new StreamReader(stream).ReadToEnd(), @"""client_id""\s*:\s*""([^""]+)""");
			return new GoogleClientSecrets { Secrets = new ClientSecrets { ClientId = m.Success ? m.Groups[1].Value : null } };
		}
	}

	public class UserCredential
	{
		internal string _sFolder;
	}

	public static class GoogleWebAuthorizationBroker
	{
		public static Task<UserCredential> AuthorizeAsync(ClientSecrets clientSecrets, IEnumerable<string> scopes, string user, CancellationToken taskCancellationToken, FileDataStore dataStore)
		{
			if (string.IsNullOrEmpty(clientSecrets.ClientId))
			{
				throw new InvalidOperationException("client_id absent des secrets du client.");
			}
			Directory.CreateDirectory(dataStore.FolderPath);
			return Task.FromResult(new UserCredential { _sFolder = dataStore.FolderPath });
		}
	}
}

namespace Google.Apis.Util.Store
{
	public class FileDataStore
	{
		public FileDataStore(string folder, bool fullPath = false)
		{
			FolderPath = fullPath ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
		}

		public string FolderPath { get; }
	}
}

namespace Google.Apis.Services
{
	public abstract class BaseClientService
	{
		public class Initializer
		{
			public Google.Apis.Auth.OAuth2.UserCredential HttpClientInitializer { get; set; }
			public string ApplicationName { get; set; }
		}
	}
}
