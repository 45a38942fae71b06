namespace SyroVel
{
	using System;
	using System.Windows.Forms;
	using AxWMPLib;

	/// <summary>
	/// This class is called when the program is run
	/// </summary>
	public class SyroVel
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread()]
		static void Main(string[] args)
		{
         if (args.Length > 0)
         {
			 string argscrub=args[0].ToLower().Trim().PadRight(2).Substring(0,2);
            if (argscrub=="/c")
            {
				//only take the /c of a /c:3672452 style argument
               OptionsForm optionsForm = new OptionsForm();
               Application.Run(optionsForm);
               return;
            }
            else if (args[0].ToLower() == "/s")
            {
               ScreenSaverForm screenSaverForm = new ScreenSaverForm();
               Application.Run(screenSaverForm);
               return;
            }
         }
         else
         {
            // Display the ScreenSaverForm.
            ScreenSaverForm screenSaverForm = new ScreenSaverForm();
            Application.Run(screenSaverForm);
         }
		}
	}
}
