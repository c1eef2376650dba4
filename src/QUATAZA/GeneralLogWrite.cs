/*
 * Appends timestamped lines to one error log file through a single shared instance. getInstance
 * creates that instance under a static lock, and generalLogWriting serializes writers through the
 * instance's own lock.
 */
using System;
using System.IO;
using System.Security.Permissions;

namespace QUATAZA
{
	public class GeneralLogWrite
	{
		private static GeneralLogWrite instance;
		private static readonly object instanceMutex = new object();
		private FileIOPermission filePermission;
		private object mutex;

		private GeneralLogWrite()
		{
			filePermission = new FileIOPermission(FileIOPermissionAccess.AllAccess, Path.GetFullPath("C:/Taltevia"));
			mutex = new object();
		}

		public static GeneralLogWrite getInstance()
		{
			// Two threads at first use would otherwise each make an instance with its own lock.
			lock (instanceMutex)
			{
				if (instance == null)
				{
					instance = new GeneralLogWrite();
				}
				return instance;
			}
		}

		public void generalLogWriting(string Message)
		{
			lock (mutex)
			{
				try
				{
					// File.Create returns an open stream. Disposing it at once releases the file,
					// so the StreamWriter below can open it.
					if (!File.Exists("C:/Taltevia/Files/Error.Log2"))
					{
						File.Create("C:/Taltevia/Files/Error.Log2").Dispose();
					}
					// The true argument appends, so earlier lines are kept.
					using (StreamWriter writer = new StreamWriter("C:/Taltevia/Files/Error.Log2", true))
					{
						// Each line reads date, comma, 24-hour HH:mm:ss time, comma, then the
						// message. The date uses the current culture's short format.
						DateTime now = DateTime.Now;
						now = now.Date;
						writer.Write(now.ToShortDateString() + ",");
						now = DateTime.Now;
						now = now.ToLocalTime();
						writer.Write(now.ToString("HH:mm:ss") + ",");
						writer.Write(Message + writer.NewLine);
					}
				}
				catch (Exception ex)
				{
					// Create and write failures are reported here and never propagate to the caller.
					geminiConfigToolForm form = new geminiConfigToolForm();
					form.displayMessage(ex.Message, "Error 37");
				}
			}
		}
	}
}
