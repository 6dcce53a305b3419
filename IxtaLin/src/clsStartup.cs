using System.Windows.Forms;
using ClassLib_Utilities;

namespace IxtaLin
{
	public static class clsStartup
	{
		/// <summary>
		/// check install folder for required support files
		/// </summary>
		/// <returns>false in case of error</returns>
		public static bool Initialize()
		{
			bool ret = false;
			string sTitle = "Fragment Analyzer";

			// The title comes from the language file only if that file reads; otherwise the
			// default stays and language text remains off.
			if (clsLanguage.ReadText(AppInfo.LanguagePath) == true)
			{
				string t = clsLanguage.GetText("Title");
				if (t != string.Empty)
					sTitle = t;
				AppInfo.UseLanguageText = true;
			}

			// login check, but don't exit since we have a data file browser that we want available
			if (Login.GetLogin(sTitle, true) == true)
			{
				ret = true;
			}

			// This is the login result. Initialize itself never exits the application.
			return ret;
		}

	}
}
