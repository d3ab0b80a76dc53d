/*
 * Custom setup actions for the tray program. Before install and uninstall, a running copy of the
 * program is stopped. After commit, the scheduled update task and old Run-key autostart values are
 * removed, and then the newly installed SystemTrayApp.exe is started from the installer assembly's
 * folder. Each cleanup step catches its own exceptions, so a failed step is logged or ignored and
 * the commit carries on. Progress is written to the Application event log under the .NET Runtime
 * source.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using murrayju.ProcessExtensions;

namespace SystemTrayApp
{
		//https://www.codeproject.com/Questions/690422/Installutil-as-a-CustomAction
		//Need this for Installer to spawn the other programs, not just launch the copy of APEX

		[System.ComponentModel.RunInstaller(true)]
		public class Installer1 : Installer
		{
				/// <summary>
				/// Container created in InitializeComponent and released in Dispose; nothing is
				/// added to it here.
				/// </summary>
				private System.ComponentModel.IContainer components = null;

				public Installer1()
				{
						EventLog log = new EventLog("Application");
						log.Source = ".NET Runtime";
						log.WriteEntry("Installer Init", EventLogEntryType.Error, 1000);
						InitializeComponent();
				}

				public override void Install(IDictionary stateSaver)
				{
						EventLog log = new EventLog("Application");
						log.Source = ".NET Runtime";
						log.WriteEntry("Install", EventLogEntryType.Error, 1000);
						// The running copy is stopped before base.Install does the installation
						// work.
						KillPrevious();
						base.Install(stateSaver);
				}

				public override void Commit(IDictionary savedState)
				{
						// base.Commit runs first, so the cleanup and launch below happen only
						// after the commit itself succeeds.
						base.Commit(savedState);

						//https://taskscheduler.codeplex.com/wikipage?title=FAQ&referringTitle=Documentation
						try
						{
								using (TaskService ts = new TaskService())
								{
										// The true argument makes FindTask search subfolders as
										// well; a null result means there is no task to delete.
										Microsoft.Win32.TaskScheduler.Task task = ts.FindTask("APEXUpdate", true);

										if (!(task == null))
										{
												ts.RootFolder.DeleteTask("APEXUpdate", true);
										}
								}
						}
						catch (Exception e)
						{
								EventLog applog = new EventLog("Application");
								applog.Source = ".NET Runtime";
								applog.WriteEntry("Error removing scheduled task during installer1.cs: " + e.Message, EventLogEntryType.Error, 1000);
						}

						// If the installer assembly is in folder X, this gives
						// X\SystemTrayApp.exe.
						var exeName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SystemTrayApp.exe";
						try
						{
								using RegistryKey runKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
								// The false argument keeps a missing "apex" value from throwing.
								// DeleteValue for "ApplicationName" throws when that value is
								// absent, and the empty catch below also absorbs a null runKey
								// when the Run key cannot be opened.
								runKey.DeleteValue("apex", false);
								runKey.DeleteValue("ApplicationName");
						}
						catch
						{
						}

						try
						{
								// The install folder becomes the working directory before launch;
								// if that fails, it is logged and the launch is still tried.
								Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
						}
						catch (Exception e)
						{
								EventLog applog = new EventLog("Application");
								applog.Source = ".NET Runtime";
								applog.WriteEntry("Error SetCurrentDirectory during installer1.cs: " + e.Message, EventLogEntryType.Error, 1000);
						}

						try
						{
								// The program is started in the logged-in user's session. On any
								// exception, the catch block runs Process.Start instead, under the
								// installer's own account.
								ProcessExtensions.StartProcessAsCurrentUser(exeName);

								EventLog applog = new EventLog("Application");
								applog.Source = ".NET Runtime";
								applog.WriteEntry("Installed new version.", EventLogEntryType.Information, 1000);
						}
						catch (Exception e)
						{
								EventLog applog = new EventLog("Application");
								applog.Source = ".NET Runtime";
								applog.WriteEntry("Error StartProcessAsCurrentUser during installer1.cs: " + e.Message, EventLogEntryType.Error, 1000);
								applog.WriteEntry("Installed APEXapp. Running new version via process.start().", EventLogEntryType.Information, 1000);
								Process.Start(exeName);
						}
				}

				public override void Uninstall(IDictionary savedState)
				{
						EventLog log = new EventLog("Application");
						log.Source = ".NET Runtime";
						log.WriteEntry("Uninstalling APEX App application", EventLogEntryType.Error, 1000);
						KillPrevious();
						base.Uninstall(savedState);
				}

				/// <summary>
				/// Only the first process whose lowercased name contains "systemtrayapp" is
				/// handled, and it is killed only if it is responding. CrashedTime is cleared and
				/// saved before the kill.
				/// </summary>
				private void KillPrevious()
				{
						EventLog log = new EventLog("Application");
						log.Source = ".NET Runtime";
						log.WriteEntry("Scanning processes", EventLogEntryType.Error, 1000);
						Process myProcess = null;
						foreach (Process processInCurrentSession in Process.GetProcesses())
						{
								if (processInCurrentSession.ProcessName.ToLower().Contains("systemtrayapp"))
								{
										myProcess = processInCurrentSession;
										log.WriteEntry("Found previous instance running",
								EventLogEntryType.Error, 1000);
										break;
								}
						}

						if (myProcess != null)
						{
							if (myProcess.Responding == true)
							{
								Properties.Settings.Default.CrashedTime = null;
								Properties.Settings.Default.Save();
								log.WriteEntry("Killing app",
										EventLogEntryType.Error, 1000);
								myProcess.Kill();
								log.WriteEntry("Killed app",
										EventLogEntryType.Error, 1000);
								// Kill does not wait for the process to end, so this one-second
								// pause gives it time to exit before the base install or uninstall
								// continues.
								Thread.Sleep(1000);
							}
						}
				}

				protected override void Dispose(bool disposing)
				{
						if (disposing && components != null)
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				private void InitializeComponent()
				{
						components = new System.ComponentModel.Container();
				}
		}
}
