/*
 * Shows a file's path and its size in bytes in a dialog built on BaseDialog. The path is stored by
 * the constructor. BaseDialog.OnCreate runs InitializeView, which finds the two text fields, and
 * only after that returns does OnCreate here fill them, so the fields are never null when written.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System.IO;

namespace App.Garvedor.mysql.Dialogs
{
    public class AttachmentInfoDialog : BaseDialog
    {
        private TextView fieldFilePath;
        private TextView fieldFileSize;

        protected override int DialogContentResourceId => Resource.Layout.dialog_attachmentinfo;
        protected override int TitleResourceId => Resource.String.dialog_attachmentinfo;
        protected string FilePath { get; set; }

        public AttachmentInfoDialog(Activity activity, string filePath) : base(activity)
        {
            this.FilePath = filePath;
        }

        protected override void InitializeView()
        {
            base.InitializeView();
            fieldFilePath = FindViewById<TextView>(Resource.Id.fieldFilePath);
            fieldFileSize = FindViewById<TextView>(Resource.Id.fieldFileSize);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // When the path is null, empty or names no existing file, both fields keep whatever
            // text the layout gives them.
            if (!string.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
            {
                long fileSize = 0;
                // If reading the length throws, the size stays 0 and the path is still shown, so a
                // failure shows as a size of 0.
                try
                {
                    fileSize = new FileInfo(FilePath).Length;
                }
                catch 
                { 
                    
                }
                fieldFilePath.Text = FilePath;
                fieldFileSize.Text = fileSize.ToString();
            }
        }

        public void ButtonRightOnClick(object sender, System.EventArgs eventArgs)
        {
            this.Dismiss();
        }
    }
}
