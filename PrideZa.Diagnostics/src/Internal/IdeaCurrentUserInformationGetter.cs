using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace PrideZa.Diagnostics.Internal
{
	public class IdeaCurrentUserInformationGetter : IIdeaCurrentUserInformationGetter
	{
		public string GetUserName()
		{
			return Environment.UserName;
		}

		public string GetMachineName()
		{
			return Environment.MachineName;
		}

		public string GetLocale()
		{
			return CultureInfo.InstalledUICulture.Name;
		}

		/// <summary>
		/// A GUID made from the machine and user names, so it needs no storage.
		/// </summary>
		public string GetClientId()
		{
			using (var md5 = MD5.Create())
			{
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(GetMachineName() + "\\" + GetUserName()))).ToString();
			}
		}

		public string GetEnvironmentVariable(string name)
		{
			return Environment.GetEnvironmentVariable(name);
		}
	}
}
