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
				string name = string.Empty;
				if (this.m_Profile.ExportName.ExportNameSelection == ExportNameSelect.AdvancedNameSchema)
				{
					name = this.m_Profile.ExportName.AdvancedNamingSchema.GenerateName(this.m_Mail);
				}
				else if (ExportNameSelect.NamingSchemaWizard == this.m_Profile.ExportName.ExportNameSelection)
				{
					name = this.m_Profile.ExportName.WizardNamingSchema.GenerateName(this.m_Mail);
				}
				if (string.IsNullOrEmpty(name))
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
							name = getFileNameDialog.FileName;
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
						name = this.m_Profile.ExportName.ForEmptyDefinedIndex;
					}
					if (name == string.Empty)
					{
						name = "Message";
					}
				}
				log.Info("Export file name: " + name);
				return name;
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
				string invalidChars = new string(Path.GetInvalidFileNameChars()) + '#';
				this.m_ExportedObjectName = ExportProfileHelper.ValidateName(this.m_ExportedObjectName, invalidChars.ToCharArray(), '_');
				try
				{
					List<string> folders = new List<string>();
					folders.AddRange(outputfolders);
					folders.AddRange(this.GenerateFolders());
					if (this.m_Profile.CompressOutput.CompressMethod == CompressZipMethod.DoNotCompress)
					{
						this.m_OutputFolderName = this.ValidateOutputFolder(folders.ToArray());
						this.m_OutputTempFolder = this.m_OutputFolderName;
					}
					else if (CompressZipMethod.InSeparatedArchive == this.m_Profile.CompressOutput.CompressMethod)
					{
						this.m_OutputFolderName = this.ValidateOutputFolder(folders.ToArray());
						this.m_OutputTempFolder = Folders.GetTemp();
						Directory.CreateDirectory(this.m_OutputTempFolder);
						this.m_CompressOutputFolder = this.m_OutputTempFolder;
					}
					else
					{
						this.m_OutputFolderName = folders[0];
						folders[0] = Folders.GetTemp();
						this.m_OutputTempFolder = this.ValidateOutputFolder(folders.ToArray());
						this.m_CompressOutputFolder = folders[0];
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
				string fileName = Path.Combine(this.m_OutputFolderName, this.m_ExportedObjectName);
				this.m_ExportHtmlImagesData = new List<string>();
				ActionForExistedFiles actionForExistingFiles = this.m_Profile.ActionForExistingFiles;
				if (this.m_Profile.ExportFormat == ExportFormat.DoNotExportBody)
				{
					return;
				}
				string tempFileName;
				if (ExportFormat.MSG == this.m_Profile.ExportFormat)
				{
					fileName += ".msg";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.SaveAsFile(tempFileName, rdoSaveAsType.olMSG);
				}
				else if (ExportFormat.EML == this.m_Profile.ExportFormat)
				{
					fileName += ".eml";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.SaveAsFile(tempFileName, rdoSaveAsType.olRFC822);
				}
				else if (ExportFormat.MHT == this.m_Profile.ExportFormat)
				{
					fileName += ".mht";
					fileName = fileName.Replace('!', '_');
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.SaveAsFile(tempFileName, rdoSaveAsType.olRFC822);
				}
				else if (ExportFormat.HTML == this.m_Profile.ExportFormat)
				{
					fileName += ".htm";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					if (MailExporter.DoExportToHTML != null)
					{
						if (this.m_Mail.BodyFormat == (int)ManagedOffice.OlBodyFormat.olFormatHTML)
						{
							MailExporter.DoExportToHTML(mid, tempFileName);
						}
						else
						{
							this.SaveAsFile(tempFileName, rdoSaveAsType.olHTML);
							this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(tempFileName, this.m_Mail.Attachments));
						}
					}
				}
				else if (ExportFormat.TXT == this.m_Profile.ExportFormat)
				{
					fileName += ".txt";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.SaveAsFile(tempFileName, rdoSaveAsType.olTXT);
				}
				else if (ExportFormat.PDF == this.m_Profile.ExportFormat)
				{
					fileName += ".pdf";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.CreatePDFDocument(mid, tempFileName);
				}
				else if (ExportFormat.JPG == this.m_Profile.ExportFormat)
				{
					fileName += ".jpg";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.CreateJPGDocument(mid, tempFileName);
				}
				else if (ExportFormat.GIF == this.m_Profile.ExportFormat)
				{
					fileName += ".gif";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.CreateJPGDocument(mid, tempFileName);
				}
				else if (ExportFormat.TIFF == this.m_Profile.ExportFormat)
				{
					fileName += ".tif";
					fileName = ExportProfileHelper.GetFileName(fileName, actionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
					tempFileName = Path.Combine(this.m_OutputTempFolder, Path.GetFileName(fileName));
					this.CreateJPGDocument(mid, tempFileName);
				}
				else
				{
					if (ExportFormat.ToPrinter != this.m_Profile.ExportFormat)
					{
						throw new ArgumentException("[ERROR] CTraceScan::DoExportMessage\t\tExport format not specified");
					}
					this.m_Mail.PrintOut(null);
					tempFileName = string.Empty;
				}
				this.m_ExportedObjectName = Path.GetFileName(tempFileName);
				this.m_ExportHtmlImagesData.Add(tempFileName);
			}
		}

		private void SaveAsFile(string fileName, rdoSaveAsType saveastype)
		{
			while (true)
			{
				try
				{
					this.m_Mail.SaveAs(fileName, saveastype);
				}
				catch (Exception ex)
				{
					this.ProcedureForErrorExportException(this.m_Mail, ex);
					continue;
				}
				break;
			}
		}

		private void CreatePDFDocument(string mid, string pdffilename)
		{
			string htmlFile = Path.Combine(Folders.GetTemp(), Path.GetFileNameWithoutExtension(pdffilename) + ".htm");
			htmlFile = htmlFile.Replace('ґ', '_');
			htmlFile = htmlFile.Replace('і', '_');
			htmlFile = htmlFile.Replace('é', 'e');
			Directory.CreateDirectory(Path.GetDirectoryName(htmlFile));
			if (MailExporter.DoExportToHTML != null)
			{
				if (this.m_Mail.BodyFormat == (int)ManagedOffice.OlBodyFormat.olFormatHTML)
				{
					MailExporter.DoExportToHTML(mid, htmlFile);
				}
				else
				{
					this.SaveAsFile(htmlFile, rdoSaveAsType.olHTML);
					this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(htmlFile, this.m_Mail.Attachments));
				}
			}
			PDFDocument3Class pdfDocument = new PDFDocument3Class();
			pdfDocument.StartEngine("YOUR_LICENSE_NAME", "YOUR_PDF_LICENSE_KEY");
			pdfDocument.FileName = pdffilename;
			pdfDocument.DocumentInfo_CreationDate = DateTime.Now;
			if (this.m_Mail.Subject == null)
			{
				pdfDocument.DocumentInfo_Title = "Message";
			}
			else
			{
				pdfDocument.DocumentInfo_Title = this.m_Mail.Subject;
			}
			pdfDocument.AutoLaunch = false;
			pdfDocument.Compression = TxCompressionType.ctDocument;
			pdfDocument.BeginDoc();
			HTML2PDF2Class html2Pdf = new HTML2PDF2Class();
			html2Pdf.StartHTMLEngine("YOUR_LICENSE_NAME", "YOUR_HTML2PDF_LICENSE_KEY");
			html2Pdf.ConnectToPDFLibrary(pdfDocument);
			html2Pdf.BaseURL = Path.GetDirectoryName(htmlFile);
			html2Pdf.AutoAdjustContentWidth = true;
			html2Pdf.AutoAdjustPageWidth = true;
			html2Pdf.LoadHTMLFile(htmlFile);
			html2Pdf.ConvertAll();
			html2Pdf.DisconnectFromPDFLibrary();
			html2Pdf = null;
			pdfDocument.EndDoc();
			pdfDocument = null;
		}

		private void CreateJPGDocument(string mid, string jpgfilename)
		{
			string htmlFile = Path.Combine(Folders.GetTemp(), Path.GetFileNameWithoutExtension(jpgfilename) + ".htm");
			htmlFile = htmlFile.Replace('ґ', '_');
			htmlFile = htmlFile.Replace('і', '_');
			htmlFile = htmlFile.Replace('é', 'e');
			Directory.CreateDirectory(Path.GetDirectoryName(htmlFile));
			if (MailExporter.DoExportToHTML != null)
			{
				if (this.m_Mail.BodyFormat == (int)ManagedOffice.OlBodyFormat.olFormatHTML)
				{
					MailExporter.DoExportToHTML(mid, htmlFile);
				}
				else
				{
					this.SaveAsFile(htmlFile, rdoSaveAsType.olHTML);
					this.m_ExportHtmlImagesData.AddRange(ExportProfileHelper.ReplaceImgSrc(htmlFile, this.m_Mail.Attachments));
				}
			}
			HTMLConverterClass converter = new HTMLConverterClass();
			converter.Convert(new Uri(htmlFile).ToString(), jpgfilename, 1);
			Folders.Delete(Path.GetDirectoryName(htmlFile), true);
		}

		private List<string> ExportAttachmentsAsFile(string attachmentsTemporaryFolder, bool saveEmbedded)
		{
			List<string> result;
			using (new Log("List<string> ExportAttachmentsAsFile(string attachemntsTemporaryFolder, bool saveEmbedded)"))
			{
				List<string> list = new List<string>();
				for (int i = this.m_Mail.Attachments.Count; i > 0; i--)
				{
					RDOAttachment attachment = this.m_Mail.Attachments.Item(i);
					if (!saveEmbedded || !ExportProfileHelper.IsEmbeded(attachment))
					{
						if (rdoAttachmentType.olByValue == attachment.Type)
						{
							string tempPath = Path.Combine(attachmentsTemporaryFolder, attachment.FileName);
							string outputPath = Path.Combine(this.m_OutputFolderName, attachment.FileName);
							outputPath = ExportProfileHelper.GetFileName(outputPath, this.m_Profile.ActionForExistingFiles, this.m_Profile.CompressOutput.CompressMethod);
							tempPath = Path.Combine(attachmentsTemporaryFolder, Path.GetFileName(outputPath));
							while (true)
							{
								try
								{
									attachment.SaveAsFile(tempPath);
									break;
								}
								catch (Exception ex)
								{
									this.ProcedureForErrorExportException(this.m_Mail, ex);
									continue;
								}
							}
							list.Add(tempPath);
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
				if (this.m_Profile.ExportAttachments == ExportAttachmentsMode.AsFiles)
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

		private void ReplaceImagesFolderName(string fileName, string newName)
		{
			StreamReader streamReader = new StreamReader(fileName, Encoding.Default);
			string value = streamReader.ReadToEnd();
			streamReader.Close();
			StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.Default);
			streamWriter.Write(value.Replace(Path.GetFileNameWithoutExtension(fileName) + "_files", newName + "_files"));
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
								string imagesFolder = Path.Combine(this.m_OutputTempFolder, Path.GetFileNameWithoutExtension(this.m_ExportedObjectName)) + "_files";
								string newImagesFolder = Path.Combine(this.m_OutputTempFolder, Path.GetFileNameWithoutExtension(fileName)) + "_files";
								if (Directory.Exists(imagesFolder))
								{
									Directory.Move(imagesFolder, newImagesFolder);
								}
								this.ReplaceImagesFolderName(Path.Combine(this.m_OutputTempFolder, this.m_ExportedObjectName), Path.GetFileNameWithoutExtension(fileName));
							}
							if (this.m_AttachmentFileNames != null)
							{
								foreach (string attachmentFile in this.m_AttachmentFileNames)
								{
									File.Move(attachmentFile, Path.Combine(Path.GetDirectoryName(attachmentFile), this.ValidateFileName(archivename, Path.GetFileName(attachmentFile), this.m_Profile.ActionForExistingFiles)));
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
					this.ProcedureForErrorExportException(this.m_Mail, ex);
					continue;
				}
				break;
			}
		}

		private string ValidateFileName(string archivefile, string path, ActionForExistedFiles actionForExistingFiles)
		{
			string name = path;
			string folderInArchive;
			if (this.m_Profile.CompressOutput.CompressMethod == CompressZipMethod.InSeparatedArchive)
			{
				folderInArchive = string.Empty;
			}
			else if (this.m_CompressOutputFolder != this.m_OutputTempFolder)
			{
				folderInArchive = this.m_OutputTempFolder.Substring(this.m_CompressOutputFolder.Length + 1);
			}
			else
			{
				folderInArchive = string.Empty;
			}
			if (File.Exists(archivefile))
			{
				ZipArchive zipArchive = ZipArchive.Assign(archivefile, false);
				if (zipArchive.FileExists(Path.Combine(folderInArchive, path)))
				{
					if (ActionForExistedFiles.Ask == actionForExistingFiles)
					{
						DialogResult dialogResult = XtraMessageBox.Show("File " + path + " already exists in this archive: " + Path.GetFileName(archivefile) + "\r\nDo you want to overwrite this file?\r\nNo to create new file with different name", "Export delegator", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (DialogResult.Yes == dialogResult)
						{
							name = path;
						}
						else if (DialogResult.No == dialogResult)
						{
							int index = 1;
							while (true)
							{
								string candidate = Path.GetFileNameWithoutExtension(path) + "_(" + index.ToString("0)") + Path.GetExtension(path);
								if (!zipArchive.FileExists(Path.Combine(folderInArchive, candidate)))
								{
									name = candidate;
									break;
								}
								index++;
							}
						}
					}
					if (ActionForExistedFiles.Rewrite == actionForExistingFiles)
					{
						name = path;
					}
					else if (ActionForExistedFiles.AppendWithUniqueIndex == actionForExistingFiles)
					{
						int index = 1;
						while (true)
						{
							string candidate = Path.GetFileNameWithoutExtension(path) + "_(" + index.ToString("0)") + Path.GetExtension(path);
							if (!zipArchive.FileExists(Path.Combine(folderInArchive, candidate)))
							{
								name = candidate;
								break;
							}
							index++;
						}
					}
				}
			}
			return name;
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
					string[] outputFolders;
					if (this.m_Profile.ExportFormat != ExportFormat.ToPrinter)
					{
						outputFolders = this.GenerateOutputFolders();
					}
					else
					{
						outputFolders = new string[1];
						outputFolders[0] = Folders.GetTemp();
					}
					this.m_ProcessAllInOneArchive = true;
					List<string> exported = new List<string>();
					for (int i = 0; i < mids.Length; i++)
					{
						string mid = mids[i];
						if (this.m_Profile.TurnOnHistory && this.m_History.IsExisted(mid))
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
								this.ExportMessage(outputFolders, mid);
								exported.Add(mid);
								if (this.m_Profile.TurnOnHistory)
								{
									this.m_History.Add(mid);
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
									this.ProcedureForErrorExportException("[ERROR] CTraceScan::ExportMailMessages\t\tMail Message can't be exported", ex);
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
					this.ProcedureForErrorExportException("[ERROR] CTraceScan::ExportMailMessages\t\tMail Message can't be exported", ex2);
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
				string folder = string.Empty;
				while (true)
				{
					try
					{
						foreach (string name in foldernames)
						{
							if (!string.IsNullOrEmpty(name))
							{
								folder = Path.Combine(folder, name);
							}
						}
						folder = ExportProfileHelper.ValidateName(folder, Path.GetInvalidPathChars(), '_');
						if (!Path.IsPathRooted(folder))
						{
							folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder);
						}
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
						break;
					}
					catch (IOException ex)
					{
						this.ProcedureForErrorExportException("[ERROR] CTraceScan::ValidateOutputFolder\t\tOutput folder structure can't be generated", ex);
					}
					catch (ArgumentException ex2)
					{
						this.ProcedureForErrorExportException("[ERROR] CTraceScan::ValidateOutputFolder\t\tOutput folder structure can't be generated", ex2);
					}
				}
				result = folder;
			}
			return result;
		}

		private void ProcedureForErrorExportException(Redemption.RDOMail msg, Exception e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("Message wasn't exported");
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("From: " + msg.SenderEmailAddress);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("Subject: " + msg.Subject);
			this.ProcedureForErrorExportException(stringBuilder.ToString(), e);
		}

		private void ProcedureForErrorExportException(string exportErrorText, Exception e)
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
