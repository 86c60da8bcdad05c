using System;
using System.IO;
using System.Xml;

namespace SAGE1_SFT_S02XY
{
	internal class CommonConvert
	{
		public const int	CONVERSION_SUCCESS	=	0;
		public const int	CONVERSION_FAIL		=	1;
		public const string CFWNum = "C3414-500-S02K2";
		public const string CPartNum = "SAGE1-SFT-S02K2";
		public const string shortFWNum = "K2";
		
		public static string get_prev_ver(string sPath)
		{
			try
			{
				XmlDocument xd = new XmlDocument();
				xd.Load(Path.Combine(sPath, "rtusetup.xml"));	
				// Any failure (missing file, absent VER attribute, value of fewer than 13
				// characters) yields null, so callers must treat null as an unreadable version. Only
				// the text after the first 13 characters is returned.
				return xd.SelectSingleNode("/RTU_SETUP/@VER").Value.Substring(13);
			}
			catch
			{
				return null;
			}
		}

		public static void directory_writable(string directory)
		{
			// Recurses into every subfolder; an exception on any file stops the rest.
			string[] files=Directory.GetFiles(directory,"*.*",SearchOption.AllDirectories);
				
			foreach(string sfile in files)
			{
				FileInfo fi=new FileInfo(sfile);
				fi.IsReadOnly=false;
			}
		}

		public static void file_writable(string file)
		{
			FileInfo fi=new FileInfo(file);

			// A missing file is skipped rather than raising.
			if(fi.Exists==true)
			{
				fi.IsReadOnly=false;
			}
		}

		public void printErrorMsg(string msg, int type)
		{
			Console.Error.WriteLine(msg);
		}
	}
}
