/*
 * xUnit tests that build temporary folders holding an rtusetup.xml with a chosen VER value, then
 * check Main's exit codes and error output, what get_prev_ver returns, and the clearing of
 * read-only flags.
 */
using System;
using System.IO;
using Xunit;

namespace SAGE1_SFT_S02XY
{
	public class CommonConvertTests
	{
		static string Temp()=>Directory.CreateTempSubdirectory().FullName;

		static string Setup(string ver)
		{
			string d=Temp();
			// A minimal setup whose root element carries only the VER attribute.
			File.WriteAllText(d+"/rtusetup.xml","<RTU_SETUP VER=\""+ver+"\"/>");
			return d;
		}

		[Fact]
		public void StartMakesFilesWritable()
		{
			string d=Setup("C3414-500-S02K1");
			string f=Directory.CreateDirectory(d+"/s")+"/f";
			File.WriteAllText(f,"");
			new FileInfo(f).IsReadOnly=true;
			Assert.Equal(0,Program.Main(new[]{d}));
			Assert.False(new FileInfo(f).IsReadOnly);
			// get_prev_ver returns only the trailing part of VER, here K1 from C3414-500-S02K1.
			Assert.Equal("K1",CommonConvert.get_prev_ver(d));
		}

		[Fact]
		public void StartReportsUnreadableSetup()
		{
			string d=Temp();
			var w=new StringWriter();
			// Captures standard error so the failure message can be checked for the folder path.
			Console.SetError(w);
			Assert.Equal(1,Program.Main(new[]{d}));
			Assert.Contains(d,w.ToString());
		}

		[Fact]
		public void UnreadableVersionIsNull()
		{
			Assert.Null(CommonConvert.get_prev_ver(Temp()));
			// A VER without that trailing segment also gives null.
			Assert.Null(CommonConvert.get_prev_ver(Setup("C3414-500")));
		}

		[Fact]
		public void FileWritable()
		{
			string f=Temp()+"/f";
			// Called before the file exists, which must not throw.
			CommonConvert.file_writable(f);
			File.WriteAllText(f,"");
			new FileInfo(f).IsReadOnly=true;
			CommonConvert.file_writable(f);
			Assert.False(new FileInfo(f).IsReadOnly);
		}
	}
}
