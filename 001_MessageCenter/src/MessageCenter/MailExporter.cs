using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BComLib;
using DevExpress.XtraEditors;
using MessageCenter.Helpers;
using PDFCreatorPilot3Lib;
using Redemption;
using HTML2PDFAddOn;

namespace MessageCenter
{
	public class MailExporter
	{
		public static event DoExportToHTMLHandler DoExportToHTML;

		private void Initialize(ExportProfile profile)
		{
			this.m_Profile = profile;
			this.m_History = new ExportHistory(this.m_Profile.HistoryFileName);
		}

		private string GenerateFileName()
		{
			using (Log log = new Log("string GenerateFileName()"))
			{
				string text = string.Empty;
				if (this.m_Profile.ExportName.ExportNameSelection == ExportNameSelect.AdvancedNameSchema)
				{
					text = this.m_Profile.ExportName.AdvancedNamingSchema.GenerateName(this.m_Mail);
				}
				else if (ExportNameSelect.NamingSchemaWizard == this.m_Profile.ExportName.ExportNameSelection)
				{
					text = this.m_Profile.ExportName.WizardAdvancedNamingSchema.GenerateName(this.m_Mail);
				}
				if (string.IsNullOrEmpty(text))
				{
					if (this.m_Profile.ExportName.ExportNameEmptySelection == ExportNameEmptySelection.AskName)
					{
						GetFileNameDialog getFileNameDialog = new GetFileNameDialog();
						if (this.m_Mail.Subject == null)
						{
							getFileNameDialog.Text = "Message.msg";
						}
						else
						{
							getFileNameDialog.Text = this.m_Mail.Subject + ".msg";
						}
						if (DialogResult.OK == getFileNameDialog.ShowDialog())
						{
							text = getFileNameDialog.FileName;
						}
						else
						{
							if (DialogResult.Ignore == getFileNameDialog.DialogResult)
							{
								throw new CancelExportMessageException();
							}
							throw new CancelExportException();
						}
					}
					else
					{
						text = this.m_Profile.ExportName.ForEmptyDefinedIndex;
					}
					if (text == string.Empty)
					{
						text = "Message";
					}
				}
				log.Info("Export file name: " + text);
				return text;
			}
		}

		private string[] GenerateOutputFolders()
		{
			string[] result;
			using (Log log = new Log("string[] GenerateOutputFolders()"))
			{
				List<string> list = new List<string>();
				if (this.m_Profile.CompressOutput.CompressMethod != CompressZipMethod.AllInOneArchive)
				{
					if (this.m_Profile.OutputFolder.OutputFolderSelected == OutputFolderSelect.Ask)
					{
						FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
						folderBrowserDialog.Description = "Select folder for new Exported messages";
						if (DialogResult.OK == folderBrowserDialog.ShowDialog())
						{
							list.Add(folderBrowserDialog.SelectedPath);
						}
						else
						{
							log.Info("Cancel Export");
							throw new CancelExportException();
						}
					}
					else if (OutputFolderSelect.Predefined == this.m_Profile.OutputFolder.OutputFolderSelected)
					{
						list.Add(this.m_Profile.OutputFolder.PredefinedFolder);
					}
				}
				else if (Path.GetDirectoryName(this.m_Profile.CompressOutput.PredefinedFileName) != null)
				{
					list.Add(Path.GetDirectoryName(this.m_Profile.CompressOutput.PredefinedFileName));
				}
				else
				{
					list.Add(this.m_Profile.CompressOutput.PredefinedFileName);
				}
				result = list.ToArray();
			}
			return result;
		}

		private string[] GenerateFolders()
		{
			string[] result;
			using (new Log("string[] GenerateFolders()"))
			{
				List<string> list = new List<string>();
				if (this.m_Profile.OutputFolder.IsGeneratedFoldersTree)
				{
					list.AddRange(this.m_Profile.OutputFolder.WizardNamingSchema.GenerateNameFields(this.m_Mail));
				}
				result = list.ToArray();
			}
			return result;
		}

		private void ExportMessage(string[] outputfolders, string mid)
		{
			using (Log log = new Log("void ExportMessage(string[] outputfolders, string mid)"))
			{
				log.Info("Export Message with MID = " + mid);
				this.m_Mail = Session.Instance.RDOSession.GetMessageFromID(mid, Type.Missing, 16);
				this.m_ExportedObjectName = this.GenerateFileName();
				char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
				string text = new string(invalidFileNameChars);
				text += '#';
				this.m_ExportedObjectName = ExportProfileHelper.ValidateName(this.m_ExportedObjectName, text.ToCharArray(), new char?('_'));
				try
				{
					List<string> list = new List<string>();
					list.AddRange(outputfolders);
					list.AddRange(this.GenerateFolders());
					if (this.m_Profile.CompressOutput.CompressMethod == CompressZipMethod.DoNotCompress)
					{
						this.m_OutputFolderName = this.ValidateOutputFolder(list.ToArray());
						this.m_OutputTempFolder = this.m_OutputFolderName;
					}
					else if (CompressZipMethod.InSeparatedArchive == this.m_Profile.CompressOutput.CompressMethod)
					{
						this.m_OutputFolderName = this.ValidateOutputFolder(list.ToArray());
						this.m_OutputTempFolder = Folders.GetTemp();
						Directory.CreateDirectory(this.m_OutputTempFolder);
						this.m_CompressOutputFolder = this.m_OutputTempFolder;
					}
					else
					{
						this.m_OutputFolderName = list[0];
						list[0] = Folders.GetTemp();
						this.m_OutputTempFolder = this.ValidateOutputFolder(list.ToArray());
						this.m_CompressOutputFolder = list[0];
					}
					this.DoExportMessage(mid);
					this.ExportAttachments();
					this.RemoveInSeparatedArchive(this.m_OutputFolderName);
				}
				finally
				{
					if (this.m_Profile.CompressOutput.CompressMethod != CompressZipMethod.DoNotCompress)
					{
						Folders.Delete(this.m_CompressOutputFolder, true);
					}
				}
			}
		}

		private void DoExportMessage(string mid)
		{
			using (new Log("void DoExportMessage(string mid)"))
			{
				string text = Path.Combine(this.m_OutputFolderName, this.m_ExportedObjectName);
				this.m_ExportHtmlImagesData = new List<string>();
				ActionForExistedFiles actionForExistingFiles = this.m_Profile.ActionForExistingFiles;
				if (this.m_Profile.ExportFormat == ExportFormat.DoNotExportBody)
				{
					return;
				}
				string text2;
				if (ExportFormat.MSG == this.m_Profile.ExportFormat)
				{
					text += ".msg";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.SaveAsFile(text2, rdoSaveAsType.olMSG);
				}
				else if (ExportFormat.EML == this.m_Profile.ExportFormat)
				{
					text += ".eml";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.SaveAsFile(text2, rdoSaveAsType.olRFC822);
				}
				else if (ExportFormat.MHT == this.m_Profile.ExportFormat)
				{
					text += ".mht";
					text = text.Replace('!', '_');
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.SaveAsFile(text2, rdoSaveAsType.olRFC822);
				}
				else if (ExportFormat.HTML == this.m_Profile.ExportFormat)
				{
					text += ".htm";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					if (MailExporter.DoExportToHTML != null)
					{
						if (this.m_Mail.BodyFormat == 2)
						{
							MailExporter.DoExportToHTML(mid, text2);
						}
						else
						{
							this.SaveAsFile(text2, rdoSaveAsType.olHTML);
							this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(text2, this.m_Mail.Attachments));
						}
					}
				}
				else if (ExportFormat.TXT == this.m_Profile.ExportFormat)
				{
					text += ".txt";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.SaveAsFile(text2, rdoSaveAsType.olTXT);
				}
				else if (ExportFormat.PDF == this.m_Profile.ExportFormat)
				{
					text += ".pdf";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.CreatePDFDocument(mid, text2);
				}
				else if (ExportFormat.JPG == this.m_Profile.ExportFormat)
				{
					text += ".jpg";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.CreateJPGDocument(mid, text2);
				}
				else if (ExportFormat.GIF == this.m_Profile.ExportFormat)
				{
					text += ".gif";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.CreateJPGDocument(mid, text2);
				}
				else if (ExportFormat.TIFF == this.m_Profile.ExportFormat)
				{
					text += ".tif";
					text = ExportProfileHelper.GetFileName(text, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					text2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(text));
					this.CreateJPGDocument(mid, text2);
				}
				else
				{
					if (ExportFormat.ToPrinter != this.m_Profile.ExportFormat)
					{
						throw new ArgumentException("[ERROR] CTraceScan::DoExportMessage\t\tExport format not specified");
					}
					this.m_Mail.PrintOut(null);
					text2 = string.Empty;
				}
				this.m_ExportedObjectName = Path.GetFileName(text2);
				this.m_ExportHtmlImagesData.Add(text2);
			}
		}

		private void SaveAsFile(string text, rdoSaveAsType saveastype)
		{
			while (true)
			{
				try
				{
					this.m_Mail.SaveAs(text, (object)saveastype);
				}
				catch (Exception ex)
				{
					this.ProcedureForErrorExportExcaption(this.m_Mail, ex);
					continue;
				}
				break;
			}
		}

		private void CreatePDFDocument(string mid, string pdffilename)
		{
			string text = Path.Combine(Folders.GetTemp(), Path.GetFileNameWithoutExtension(pdffilename) + ".htm");
			text = text.Replace('\u0491', '_');
			text = text.Replace('і', '_');
			text = text.Replace('é', 'e');
			Directory.CreateDirectory(Path.GetDirectoryName(text));
			if (MailExporter.DoExportToHTML != null)
			{
				if (this.m_Mail.BodyFormat == 2)
				{
					MailExporter.DoExportToHTML(mid, text);
				}
				else
				{
					this.SaveAsFile(text, rdoSaveAsType.olHTML);
					this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(text, this.m_Mail.Attachments));
				}
			}
			PDFDocument3Class pdfdocument3Class = new PDFDocument3Class();
			pdfdocument3Class.StartEngine("YOUR_LICENSE_NAME", "YOUR_PDF_LICENSE_KEY");
			pdfdocument3Class.FileName = pdffilename;
			pdfdocument3Class.DocumentInfo_CreationDate = DateTime.Now;
			if (this.m_Mail.Subject == null)
			{
				pdfdocument3Class.DocumentInfo_Title = "Message";
			}
			else
			{
				pdfdocument3Class.DocumentInfo_Title = this.m_Mail.Subject;
			}
			pdfdocument3Class.AutoLaunch = false;
			pdfdocument3Class.Compression = TxCompressionType.ctDocument;
			pdfdocument3Class.BeginDoc();
			HTML2PDF2Class html2PDF2Class = new HTML2PDF2Class();
			html2PDF2Class.StartHTMLEngine("YOUR_LICENSE_NAME", "YOUR_HTML2PDF_LICENSE_KEY");
			html2PDF2Class.ConnectToPDFLibrary(pdfdocument3Class);
			string directoryName = Path.GetDirectoryName(text);
			html2PDF2Class.BaseURL = directoryName;
			html2PDF2Class.AutoAdjustContentWidth = true;
			html2PDF2Class.AutoAdjustPageWidth = true;
			html2PDF2Class.LoadHTMLFile(text);
			html2PDF2Class.ConvertAll();
			html2PDF2Class.DisconnectFromPDFLibrary();
			html2PDF2Class = null;
			pdfdocument3Class.EndDoc();
			pdfdocument3Class = null;
		}

		private void CreateJPGDocument(string mid, string jpgfilename)
		{
			string text = Path.Combine(Folders.GetTemp(), Path.GetFileNameWithoutExtension(jpgfilename) + ".htm");
			text = text.Replace('\u0491', '_');
			text = text.Replace('і', '_');
			text = text.Replace('é', 'e');
			Directory.CreateDirectory(Path.GetDirectoryName(text));
			if (MailExporter.DoExportToHTML != null)
			{
				if (this.m_Mail.BodyFormat == 2)
				{
					MailExporter.DoExportToHTML(mid, text);
				}
				else
				{
					this.SaveAsFile(text, rdoSaveAsType.olHTML);
					this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(text, this.m_Mail.Attachments));
				}
			}
			HTMLConverterClass htmlconverterClass = new HTMLConverterClass();
			htmlconverterClass.Convert(new Uri(text).ToString(), jpgfilename, 1);
			Folders.Delete(Path.GetDirectoryName(text), true);
		}

		private List<string> ExportAttachmentsAsFile(string attachemntsTemporaryFolder, bool saveEmbedded)
		{
			List<string> result;
			using (new Log("List<string> ExportAttachmentsAsFile(string attachemntsTemporaryFolder, bool saveEmbedded)"))
			{
				List<string> list = new List<string>();
				for (int i = this.m_Mail.Attachments.Count; i > 0; i--)
				{
					Redemption.RDOAttachment rdoattachment = this.m_Mail.Attachments.Item(i);
					if (!saveEmbedded || !ExportProfileHelper.IsEmbeded(rdoattachment))
					{
						if (rdoAttachmentType.olByValue == rdoattachment.Type)
						{
							string path = Path.Combine(attachemntsTemporaryFolder, rdoattachment.FileName);
							string path2 = Path.Combine(this.m_OutputFolderName, rdoattachment.FileName);
							path2 = ExportProfileHelper.GetFileName(path2, this.m_Profile.ActionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
							path = Path.Combine(attachemntsTemporaryFolder, Path.GetFileName(path2));
							while (true)
							{
								try
								{
									rdoattachment.SaveAsFile(path);
									break;
								}
								catch (Exception ex)
								{
									this.ProcedureForErrorExportExcaption(this.m_Mail, ex);
									continue;
								}
							}
							list.Add(path);
						}
					}
				}
				result = list;
			}
			return result;
		}

		private void ExportAttachments()
		{
			using (new Log("void ExportAttachments()"))
			{
				List<string> list = new List<string>();
				if (this.m_Profile.ExportAttachments == ExportAttachmentsMode.DontExport || this.m_Mail.Attachments.Count == 0 || this.m_Profile.ExportFormat == ExportFormat.MSG || this.m_Profile.ExportFormat == ExportFormat.EML || this.m_Profile.ExportFormat == ExportFormat.MHT)
				{
					this.m_AttachmentFileNames = null;
					return;
				}
				ExportAttachmentsMode exportAttachments = this.m_Profile.ExportAttachments;
				if (exportAttachments == ExportAttachmentsMode.AsFiles)
				{
					list = this.ExportAttachmentsAsFile(this.m_OutputTempFolder, !ExportProfileHelper.CanStoreAttachmentsInFormat(this.m_Profile.ExportFormat));
				}
				this.m_AttachmentFileNames = list;
			}
		}

		private void PerformAfterExportEach()
		{
			if (this.m_Profile.IsOnAfterExportEachRemoveSrcMsg)
			{
				if (!this.m_Profile.IsOnAfterExportEachAsk)
				{
					this.m_Mail.Delete(null);
				}
				else if (DialogResult.Yes == XtraMessageBox.Show("Would you like to remove original message ?", "Export result", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					this.m_Mail.Delete(null);
				}
			}
			if (this.m_Profile.IsOnAfterExportEach)
			{
				this.ProcessStartInThread(this.m_Profile.OnAfterExportEachShellCommand);
			}
		}

		private void PerformAfterExportAll(string[] mids)
		{
			if (this.m_Profile.IsOnAfterExportAllRemoveSrcMsg)
			{
				if (!this.m_Profile.IsOnAfterExportAllAsk)
				{
					for (int i = 0; i < mids.Length; i++)
					{
						Session.Instance.RDOSession.GetMessageFromID(mids[i], null, 16).Delete(null);
					}
				}
				else if (DialogResult.Yes == XtraMessageBox.Show("Would you like to remove original messages ?", "Export result", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					for (int j = 0; j < mids.Length; j++)
					{
						Session.Instance.RDOSession.GetMessageFromID(mids[j], null, 16).Delete(null);
					}
				}
			}
			if (this.m_Profile.IsOpenDestinationFolder)
			{
				this.ProcessStartInThread("explorer.exe \"" + this.m_OutputFolderName + "\"");
			}
			if (this.m_Profile.IsOnAfterExportAllPrint)
			{
				for (int k = 0; k < mids.Length; k++)
				{
					Session.Instance.RDOSession.GetMessageFromID(mids[k], null, 16).PrintOut(null);
				}
			}
			if (this.m_Profile.IsOnAfterExportAll)
			{
				this.ProcessStartInThread(this.m_Profile.OnAfterExportAllShellCommand);
			}
		}

		private void ProcessStartInThread(string command)
		{
			try
			{
				Thread thread = new Thread(new ParameterizedThreadStart(this.ProcessStart));
				thread.IsBackground = true;
				thread.Priority = ThreadPriority.AboveNormal;
				thread.Start(command);
			}
			catch (Exception)
			{
				XtraMessageBox.Show("Can't execute Shell command", "Export Plus notification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void ProcessStart(object command)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo("cmd", "/C " + command);
			startInfo.RedirectStandardOutput = true;
			startInfo.UseShellExecute = false;
			startInfo.CreateNoWindow = true;
			Process process = new Process();
			process.StartInfo = startInfo;
			process.Start();
			string value = process.StandardOutput.ReadToEnd();
			Console.WriteLine(value);
		}

		private void AddHtmlMetaTagContentType(string fileName, string charset)
		{
			StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
			string value = streamReader.ReadToEnd();
			streamReader.Close();
			StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.Default);
			streamWriter.Write(value.Replace(Path.GetFileNameWithoutExtension(fileName) + "_files", charset + "_files"));
			streamWriter.Close();
		}

		private void ExportMessagesToCompressedFile(string archivename, bool overwriteifexist, bool askoverwrite, ZipCompressLevel zipcompresslevel, string pwd)
		{
			if (overwriteifexist && askoverwrite && File.Exists(archivename) && DialogResult.No == XtraMessageBox.Show("Archive: " + Path.GetFileName(archivename) + " already exists. Would you like to overwrite it?", "Export delegator", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				throw new CancelExportException();
			}
			while (true)
			{
				try
				{
					if (!overwriteifexist)
					{
						string fileName = this.ValidateFileName(archivename, this.m_ExportedObjectName, this.m_Profile.ActionForExistingFiles);
						if (fileName != this.m_ExportedObjectName)
						{
							if (this.m_Profile.ExportFormat == ExportFormat.HTML)
							{
								string destFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileNameWithoutExtension(this.m_ExportedObjectName)) + "_files";
								string destFileName2 = Path.Combine(this.m_OutputTempFolder, Path.GetFileNameWithoutExtension(fileName)) + "_files";
								if (Directory.Exists(destFileName))
								{
									Directory.Move(destFileName, destFileName2);
								}
								this.AddHtmlMetaTagContentType(Path.Combine(this.m_OutputTempFolder, this.m_ExportedObjectName), Path.GetFileNameWithoutExtension(fileName));
							}
							if (this.m_AttachmentFileNames != null)
							{
								foreach (string text in this.m_AttachmentFileNames)
								{
									File.Move(text, Path.Combine(Path.GetDirectoryName(text), this.ValidateFileName(archivename, Path.GetFileName(text), this.m_Profile.ActionForExistingFiles)));
								}
							}
							File.Move(Path.Combine(this.m_OutputTempFolder, this.m_ExportedObjectName), Path.Combine(this.m_OutputTempFolder, fileName));
							this.m_ExportedObjectName = fileName;
						}
					}
					ZipArchive zipArchive = ZipArchive.Assign(archivename, overwriteifexist);
					zipArchive.CompressionLevel = zipcompresslevel;
					zipArchive.Password = pwd;
					zipArchive.ProcessSubfolders = true;
					zipArchive.AddFolder(this.m_CompressOutputFolder);
				}
				catch (Exception ex)
				{
					this.ProcedureForErrorExportExcaption(this.m_Mail, ex);
					continue;
				}
				break;
			}
		}

		private string ValidateFileName(string archivefile, string path, ActionForExistedFiles actionForExistingFiles)
		{
			string text = path;
			string text2;
			if (this.m_Profile.CompressOutput.CompressMethod == CompressZipMethod.InSeparatedArchive)
			{
				text2 = string.Empty;
			}
			else if (this.m_CompressOutputFolder != this.m_OutputTempFolder)
			{
				text2 = this.m_OutputTempFolder.Substring(this.m_CompressOutputFolder.Length + 1);
			}
			else
			{
				text2 = string.Empty;
			}
			if (File.Exists(archivefile))
			{
				ZipArchive zipArchive = ZipArchive.Assign(archivefile, false);
				if (zipArchive.FileExists(Path.Combine(text2, path)))
				{
					if (ActionForExistedFiles.Ask == actionForExistingFiles)
					{
						DialogResult dialogResult = XtraMessageBox.Show("File " + path + " already exists in this archive: " + Path.GetFileName(archivefile) + "\r\nDo you want to overwrite this file?\r\nNo to create new file with different name", "Export delegator", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (DialogResult.Yes == dialogResult)
						{
							text = path;
						}
						else if (DialogResult.No == dialogResult)
						{
							string text3 = path;
							int num = 1;
							while (true)
							{
								string text4 = Path.GetFileNameWithoutExtension(text3) + "_(" + num.ToString("0)") + Path.GetExtension(text3);
								if (!zipArchive.FileExists(Path.Combine(text2, text4)))
								{
									text = text4;
									break;
								}
								num++;
							}
						}
					}
					if (ActionForExistedFiles.Rewrite == actionForExistingFiles)
					{
						text = path;
					}
					else if (ActionForExistedFiles.AppendWithUniqueIndex == actionForExistingFiles)
					{
						string text5 = path;
						int num2 = 1;
						while (true)
						{
							string text6 = Path.GetFileNameWithoutExtension(text5) + "_(" + num2.ToString("0)") + Path.GetExtension(text5);
							if (!zipArchive.FileExists(Path.Combine(text2, text6)))
							{
								text = text6;
								break;
							}
							num2++;
						}
					}
				}
			}
			return text;
		}

		private void RemoveInSeparatedArchive(string path)
		{
			string pwd = string.Empty;
			if (this.m_Profile.CompressOutput.IsProtected)
			{
				pwd = this.m_Profile.CompressOutput.Password;
			}
			if (this.m_Profile.CompressOutput.CompressMethod == CompressZipMethod.DoNotCompress)
			{
				return;
			}
			if (CompressZipMethod.AllInOneArchive == this.m_Profile.CompressOutput.CompressMethod)
			{
				if (!Path.HasExtension(this.m_Profile.CompressOutput.PredefinedFileName))
				{
					this.m_Profile.CompressOutput.PredefinedFileName += ".zip";
				}
				if (this.m_ProcessAllInOneArchive)
				{
					if (!Path.IsPathRooted(this.m_Profile.CompressOutput.PredefinedFileName))
					{
						this.m_Profile.CompressOutput.PredefinedFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.m_Profile.CompressOutput.PredefinedFileName);
					}
					if (!Directory.Exists(Path.GetDirectoryName(this.m_Profile.CompressOutput.PredefinedFileName)) && Path.GetDirectoryName(this.m_Profile.CompressOutput.PredefinedFileName) != null)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(this.m_Profile.CompressOutput.PredefinedFileName));
					}
					this.ExportMessagesToCompressedFile(this.m_Profile.CompressOutput.PredefinedFileName, this.m_Profile.CompressOutput.OverwriteExistedFiles, this.m_Profile.CompressOutput.AskForOverwrite, this.m_Profile.CompressOutput.Level, pwd);
					this.m_ProcessAllInOneArchive = false;
					return;
				}
				this.ExportMessagesToCompressedFile(this.m_Profile.CompressOutput.PredefinedFileName, false, false, this.m_Profile.CompressOutput.Level, pwd);
				return;
			}
			else
			{
				if (CompressZipMethod.InSeparatedArchive == this.m_Profile.CompressOutput.CompressMethod)
				{
					string archivename = ExportProfileHelper.GetFileName(Path.Combine(path, this.m_ExportedObjectName + ".zip"), this.m_Profile.ActionForExistingFiles);
					this.ExportMessagesToCompressedFile(archivename, false, false, this.m_Profile.CompressOutput.Level, pwd);
					return;
				}
				throw new ArgumentOutOfRangeException("Zip compress method not defined!");
			}
		}

		public void ExportMessages(string[] mids, ExportProfile profile)
		{
			using (Log log = new Log("void ExportMessages(string[] mids, ExportProfile profile)"))
			{
				this.Initialize(profile);
				try
				{
					RDOFolder defaultFolder = Session.Instance.RDOSession.GetDefaultFolder(rdoDefaultFolders.olFolderInbox);
					string[] array;
					if (this.m_Profile.ExportFormat != ExportFormat.ToPrinter)
					{
						array = this.GenerateOutputFolders();
					}
					else
					{
						array = new string[1];
						array[0] = Folders.GetTemp();
					}
					this.m_ProcessAllInOneArchive = true;
					List<string> exported = new List<string>();
					for (int i = 0; i < mids.Length; i++)
					{
						string text = mids[i];
						if (this.m_Profile.TurnOnHistory && this.m_History.IsExisted(text))
						{
							if (!Session.Instance.UpdateProgress(i + 1, mids.Length, "Export message: ", string.Empty))
							{
								throw new CancelExportException();
							}
							continue;
						}
						bool retry;
						do
						{
							retry = false;
							try
							{
								this.ExportMessage(array, text);
								exported.Add(text);
								if (this.m_Profile.TurnOnHistory)
								{
									this.m_History.Add(text);
								}
								this.PerformAfterExportEach();
								if (!LogicProtect.License.Helper.IsActivated())
								{
									throw new CancelExportException();
								}
							}
							catch (CancelExportMessageException)
							{
							}
							catch (IOException ex)
							{
								try
								{
									this.ProcedureForErrorExportExcaption("[ERROR] CTraceScan::ExportMailMessages\t\tMail Message can't be exported", ex);
									retry = true;
								}
								catch (CancelExportMessageException)
								{
								}
							}
						}
						while (retry);
						if (!Session.Instance.UpdateProgress(i + 1, mids.Length, "Export message: ", this.m_Mail.Subject))
						{
							throw new CancelExportException();
						}
					}
					this.PerformAfterExportAll(exported.ToArray());
				}
				catch (CancelExportException)
				{
					ProgressDialog.Terminate();
				}
				catch (IOException ex2)
				{
					this.ProcedureForErrorExportExcaption("[ERROR] CTraceScan::ExportMailMessages\t\tMail Message can't be exported", ex2);
				}
				catch (CancelExportMessageException)
				{
				}
				catch (Exception ex3)
				{
					log.Error("Export Pro unhandled exception", ex3);
				}
			}
		}

		private string ValidateOutputFolder(string[] foldernames)
		{
			string result;
			using (new Log("string ValidateOutputFolder(string[] foldernames)"))
			{
				string text = string.Empty;
				while (true)
				{
					try
					{
						foreach (string text2 in foldernames)
						{
							if (!string.IsNullOrEmpty(text2))
							{
								text = Path.Combine(text, text2);
							}
						}
						string text3 = new string(Path.GetInvalidPathChars());
						text = ExportProfileHelper.ValidateName(text, text3.ToCharArray(), new char?('_'));
						if (!Path.IsPathRooted(text))
						{
							text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), text);
						}
						if (!Directory.Exists(text))
						{
							Directory.CreateDirectory(text);
						}
						break;
					}
					catch (IOException ex)
					{
						this.ProcedureForErrorExportExcaption("[ERROR] CTraceScan::ValidateOutputFolder\t\tOutput folder structure can't be generated", ex);
					}
					catch (ArgumentException ex2)
					{
						this.ProcedureForErrorExportExcaption("[ERROR] CTraceScan::ValidateOutputFolder\t\tOutput folder structure can't be generated", ex2);
					}
				}
				result = text;
			}
			return result;
		}

		private void ProcedureForErrorExportExcaption(Redemption.RDOMail msg, Exception e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("Message wasn't exported");
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("From: " + msg.SenderEmailAddress);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("Subject: " + msg.Subject);
			this.ProcedureForErrorExportExcaption(stringBuilder.ToString(), e);
		}

		private void ProcedureForErrorExportExcaption(string exportErrorText, Exception e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(exportErrorText);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("Error description: " + e.Message);
			DialogResult dialogResult = XtraMessageBox.Show(stringBuilder.ToString(), "Continue Export?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
			if (DialogResult.Abort == dialogResult)
			{
				throw new CancelExportException();
			}
			if (DialogResult.Ignore == dialogResult)
			{
				throw new CancelExportMessageException();
			}
		}

		private ExportProfile m_Profile;

		private ExportHistory m_History;

		private string m_OutputTempFolder;

		private string m_OutputFolderName;

		private string m_CompressOutputFolder;

		private string m_ExportedObjectName;

		private bool m_ProcessAllInOneArchive = true;

		private List<string> m_AttachmentFileNames;

		private List<string> m_ExportHtmlImagesData;

		private RDOMail m_Mail;
	}
}
