/*
 * Shows one finished or failed download task as a row with a file-type icon, the file name and two
 * links. The control keeps the task it was built with, and its Load handler fills the row and
 * picks the icon. It also sets the open link's text, which the click handler later reads to choose
 * between opening the folder and downloading again. The delete link removes the task's entry from
 * DL.xml and then disposes the row.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using BelriLin;

namespace VelviVan
{
    public partial class TaskItemOver : UserControl
    {
        /// <summary>
        /// Set once in the constructor; if it is null, the row disposes itself as soon as it loads.
        /// </summary>
        private WebToPC CurrentTask;
        public TaskItemOver(WebToPC wp)
        {
            CurrentTask = wp;
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control is first loaded, after construction, so CurrentTask is already
        /// set.
        /// </summary>
        private void TaskItemOver_Load(object sender, EventArgs e)
        {
            if (CurrentTask == null)
            {
                this.Dispose();
                return;
            }
            lbName.Text = CurrentTask.FileName;
            ShowIco(Path.GetExtension(CurrentTask.LocalFilePath), CurrentTask.Status);
            // The comparison is exact and case-sensitive, so any status other than "Finish" turns
            // the open link into a re-download link.
            if (CurrentTask.Status != "Finish")
            {
                llbOpen.Text = "重新下载";
            }
        }



        /// <summary>
        /// The label text was set to the task's file name in Load and is passed to XmlHelper along
        /// with DL.xml from the startup folder, "DL" and "N"; disposing the control also removes it
        /// from its parent.
        /// </summary>
        private void llbDel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XmlHelper.DelXmlElement(Application.StartupPath + "\\DL.xml", "DL", "N", lbName.Text);
            this.Dispose();
        }

        private void llbOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text acts as the mode flag set in Load.
            if (llbOpen.Text == "重新下载")
            {
                // A new TaskItem for the same task is added to the same parent, and this row stays
                // in place.
                TaskItem ti = new TaskItem(CurrentTask);
                this.Parent.Controls.Add(ti);
            }
            else
            {
                // Opens the directory that holds the downloaded file through the shell.
                Process.Start(Path.GetDirectoryName(CurrentTask.LocalFilePath));
            }
        }

        /// <summary>
        /// The lower-cased extension picks the icon family, and a status of "Finish" picks the
        /// _over image over the _error one; for example, "song.MP3" with a failed status gives
        /// ".mp3" and music_error, while an unlisted or empty extension falls to the file images.
        /// </summary>
        private void ShowIco(string FileExt, string status)
        {
            switch (FileExt.ToLower())
            {
                case ".apk":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.app_over : Properties.Resources.app_error;
                    break;
                case ".jpg":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.photo_over : Properties.Resources.photo_error;
                    break;
                case ".gif":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.photo_over : Properties.Resources.photo_error;
                    break;
                case ".bmp":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.photo_over : Properties.Resources.photo_error;
                    break;
                case ".flac":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.music_over : Properties.Resources.music_error;
                    break;
                case ".mp3":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.music_over : Properties.Resources.music_error;
                    break;
                case ".mid":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.music_over : Properties.Resources.music_error;
                    break;
                case ".ogg":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.music_over : Properties.Resources.music_error;
                    break;
                case ".wav":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.music_over : Properties.Resources.music_error;
                    break;
                case ".3gp":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                case ".mp4":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                case ".m4a":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                case ".aac":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                case ".ts":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                case ".mkv":
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.video_over : Properties.Resources.video_error;
                    break;
                default:
                    plico.BackgroundImage = status == "Finish" ? Properties.Resources.file_over : Properties.Resources.file_error;
                    break;
            }
        }
    }
}
