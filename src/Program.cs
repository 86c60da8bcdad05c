/*
 * Command-line entry that reads the setup version from the folder in the first argument, or the
 * current folder, and then makes that folder writable and prints the part, version and firmware.
 */
namespace SAGE1_SFT_S02XY
{
	internal class Program
	{
		public static int Main(string[] args)
		{
			string folder=args.Length>0?args[0]:".";
			string ver=CommonConvert.get_prev_ver(folder);

			if(ver==null)
			{
				new CommonConvert().printErrorMsg("No version in "+folder,CommonConvert.CONVERSION_FAIL);
				return CommonConvert.CONVERSION_FAIL;
			}
			// Runs only after a version was found, so a folder without a readable setup is left
			// unchanged.
			CommonConvert.directory_writable(folder);
			System.Console.WriteLine(CommonConvert.CPartNum+": setup "+ver+", firmware "+CommonConvert.shortFWNum);
			return CommonConvert.CONVERSION_SUCCESS;
		}
	}
}
