/*
 * Runs a background loop that launches a helper process, reads the Base64 registration file it
 * leaves, posts the decoded user details to an activation endpoint and sets a trial flag from the
 * reply, repeating every minute. The constructor starts the loop thread. IsStartingUp stays true
 * until a pass finishes, and IsActivated reads the flag. Stop and the finalizer interrupt the
 * thread, which ends the loop when it next sleeps. RunITGASWizard stops the loop, runs a wizard
 * process, then restarts the loop and blocks until its first pass completes.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Resources;
using System.Windows.Forms;

namespace evviLio
{
    public sealed class ITGAS
    {
        Thread					LRThread;
        /// <summary>
        /// Starts true, so IsActivated reports false until a pass decides otherwise.
        /// </summary>
        private bool			isTrial = true;
		/// <summary>
		/// RunITGASWizard polls this to know the restarted thread has finished one check.
		/// </summary>
		private bool			isStartingUp = true;
		/// <summary>
		/// Cleared only by the catch handlers below when the thread is interrupted or aborted.
		/// </summary>
		private bool			continueProcess = true;
		private string			registrationFile;
		private string			productCode;

		public ITGAS(string productCode, string registrationFile)
		{
			this.productCode		= productCode;
			this.registrationFile	= registrationFile;
			//
			//Start LRThreadProcess
            //
			LRThread = new Thread(new ThreadStart(LRProcessor));
            
            LRThread.Start();
		}
		public bool IsStartingUp
		{
			get {return isStartingUp;}
		}
		public void Stop()
		{
			if(LRThread.IsAlive)
			{
				LRThread.Interrupt();
			}
		}

		public bool IsActivated
		{
			get {return !isTrial;}
		}

		private void LRProcessor()
		{
			while(continueProcess)
			{
				try
				{
					// The registration path is passed Base64 encoded as the second argument, after
					// the product code.
					Process process = Process.Start("ITGASProcess.exe", productCode + " " + Convert.ToBase64String(Encoding.ASCII.GetBytes(registrationFile)));
					//Wait until the Process ends..
					while(!process.HasExited)
					{
						// Polls once per second, so the registration file is read only after the
						// helper has exited.
						Thread.Sleep(1000);
					}				
					process.Dispose();
					if (File.Exists (registrationFile))
					{
						// Decoded, the file must hold exactly three space-separated fields, e.g.
						// "name mail mac"; any other count, such as a name containing a space,
						// takes the trial branch.
						Byte[] byteStringOrg = Convert.FromBase64String (File.ReadAllText(registrationFile, Encoding.ASCII));
						string sOrigure = Encoding.ASCII.GetString(byteStringOrg);
						string sOriginal = sOrigure;
						string[] sTmp = sOriginal.Split(' ');
						if (sTmp.Length == 3)
						{
							string userName   = sTmp[0];
							string userMail   = sTmp[1];
							string userMAC    = sTmp[2];
							// Fields are sent as name, product code, mail, MAC and a literal CHS
							// token, Base64 encoded and posted as form field DATA.
							string toSend     = userName + " " + productCode + " " + userMail + " " + userMAC + " CHS";
							toSend = Convert.ToBase64String (Encoding.ASCII.GetBytes (toSend));
							WebRequest webURL = WebRequest.Create("http://activation.example/services/activation/index.php");
							webURL.ContentType = "application/x-www-form-urlencoded";
                    
							webURL.Method = "POST";
							string soPost = "DATA=" + toSend;
							byte[] by = System.Text.Encoding.ASCII.GetBytes(soPost);
							System.IO.Stream webStream = null;
							System.IO.StreamReader webReader = null;

							try
							{
								// Write the data to post, to the HTTP request's stream, retrieve the response and close the stream.
								webURL.ContentLength = by.Length ;
								webStream           = webURL.GetRequestStream();
								webStream.Write (by, 0, by.Length);
								webStream.Close();
								webStream           = null;
								WebResponse          webResponse = webURL.GetResponse();
								webReader           = new System.IO.StreamReader(webResponse.GetResponseStream());

								// The trimmed reply body is Base64-decoded before it is compared.
								string isOk         = Encoding.ASCII.GetString(Convert.FromBase64String(webReader.ReadToEnd().Trim()));
								webReader.Close();
								webReader           = null;
								Console.WriteLine(isOk);
								//
								//Set flag depending of response
								//
								if (isOk == "VALID SESSION" || isOk == "SERVER ERROR" || isOk == "BAD REQUEST")
								{
									isTrial = false;
								}
								else
								{
									isTrial = true;
								}
							}
							catch (WebException)
							{
								// Closes whichever stream was still open when the request failed.
								if (webStream != null)
								{
									webStream.Close();                      
								}
								if (webReader != null)
								{
									webReader.Close();
								}

								isTrial         = false;
							}
						}
						else
						{
							isTrial = true;
						}
					}
					else
					{
						isTrial = true;
					}	

					// Marked after each full pass, whatever the outcome; an interrupt during the
					// following minute's sleep ends the loop.
					isStartingUp = false;
					Thread.Sleep(60000);
				}
				catch(ThreadAbortException)
				{
					//
					//A Sig Abort was received. Stop process
					//
					continueProcess = false;					
				}
				catch(ThreadInterruptedException)
				{
					//
					//A Sig Interrupt was received. Stop process
					//
					continueProcess = false;
				}
			}
		}

		public void RunITGASWizard(string productName, string productPhoto)
		{
			// Spins until the old thread has ended, so it cannot run alongside the new one.
			LRThread.Interrupt();
			while (LRThread.IsAlive);
			string appName				= "ITGASWizard.exe";

			Process process				= Process.Start(appName,	productCode						
											+ " "					
											+ Convert.ToBase64String(Encoding.ASCII.GetBytes(registrationFile))
											+ " "
											+ Convert.ToBase64String(Encoding.ASCII.GetBytes(productName))
											+ " "
											+ Convert.ToBase64String(Encoding.ASCII.GetBytes(productPhoto)));
			while (!process.HasExited)
			{
				;
			}
			// Resetting both flags lets the wait below block until the new thread's first pass.
			continueProcess				= true;
			isStartingUp				= true;
			LRThread					= new Thread(new ThreadStart(LRProcessor));
			LRThread.Start();
			while (isStartingUp)
			{
				Thread.Sleep(200);
			}
		}

		~ITGAS()
		{
			// Clean up the thread
			if(LRThread.IsAlive)
			{
				LRThread.Interrupt();
			}
		}
    }
}
