using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataPages;

namespace COMPONENTS {
	// A record's file (an image) is kept under ~/Arquivos/ by its file name. The session keeps, under the
	// media key, the file name of the record the form shows ("<key>FileName") and the bytes of a file
	// uploaded but not saved yet ("<key>Data").
	public static class MediaHandlerHelper {
		public const string Folder = "~/Arquivos/";

		public static void PrepareMediaHandler(object Value, string Key, bool SaveAsFile, bool EncryptedFile) {
			var session = HttpContext.Current.Session;
			// An empty or DBNull value is stored as null. The pending upload is dropped, so bytes
			// uploaded while another record was shown are never saved with this one.
			session[Key + "FileName"] = Value == null || Value is DBNull || Value.ToString() == "" ? null : Value.ToString();
			session.Remove(Key + "Data");
		}
	}

	public static class ImageHelper {
		public static void PrepareImage(string Key, string FileName, Image Image) {
			// Hidden when there is no file name or the file is not on disk.
			Image.Visible = !string.IsNullOrEmpty(FileName) && File.Exists(HttpContext.Current.Server.MapPath(MediaHandlerHelper.Folder + FileName));
			if (Image.Visible) Image.ImageUrl = MediaHandlerHelper.Folder + FileName;
		}
	}

	// File upload of a record's file: the upload waits in the session until the record is saved.
	public class GMultiMedia : WebControl {
		// Only an image is kept: a file under ~/Arquivos/ with another extension could be run by the server.
		static readonly string[] ImageExtensions = { ".bmp", ".gif", ".jpeg", ".jpg", ".png", ".svg", ".webp" };
		string savedPath;

		public string SessionHandlerObjectName { get; set; }
		public bool SaveAsFile { get; set; }
		public bool EncryptedFile { get; set; }

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			var file = Page.IsPostBack ? Page.Request.Files[UniqueID] : null;
			if (file == null || file.ContentLength == 0) return;
			var extension = Path.GetExtension(file.FileName);
			// Compared in lower case. A name without an extension gives an empty string and is
			// refused.
			if (Array.IndexOf(ImageExtensions, extension.ToLowerInvariant()) < 0) {
				((GeneralDataPage)Page).PageErrors.Add("Error", "O arquivo " + Path.GetFileName(file.FileName) + " não é uma imagem.");
				return;
			}
			var data = new byte[file.ContentLength];
			file.InputStream.Read(data, 0, data.Length);
			// Stored under a new random name that keeps the extension, so the uploaded name never
			// reaches the disk path and two uploads cannot share a file.
			Page.Session[SessionHandlerObjectName + "FileName"] = Guid.NewGuid().ToString("N") + extension;
			Page.Session[SessionHandlerObjectName + "Data"] = data;
		}

		public void SaveFile() {
			var data = Page.Session[SessionHandlerObjectName + "Data"] as byte[];
			if (data == null) return;
			var folder = Page.Server.MapPath(MediaHandlerHelper.Folder);
			Directory.CreateDirectory(folder);
			// Kept so that DeleteFile removes the file this control wrote.
			savedPath = Path.Combine(folder, (string)Page.Session[SessionHandlerObjectName + "FileName"]);
			File.WriteAllBytes(savedPath, data);
			Page.Session.Remove(SessionHandlerObjectName + "Data");
		}

		public void DeleteFile() {
			if (savedPath != null && File.Exists(savedPath)) File.Delete(savedPath);
			Page.Session.Remove(SessionHandlerObjectName + "Data");
		}

		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			// A file input posts its content only from a multipart form.
			Page.Form.Enctype = "multipart/form-data";
		}

		protected override void Render(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.AddAttribute("accept", "image/*");
			// Extra attributes, such as Mask, go onto the input.
			foreach (string key in Attributes.Keys) writer.AddAttribute(key, Attributes[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}

	// The rich-text editor: its content is the HTML typed in it.
	public class GEditor : TextBox {
		public GEditor() { TextMode = TextBoxMode.MultiLine; }

		public string Content {
			get { return Text; }
			set { Text = value; }
		}

		// Written past the writer's indentation, which would otherwise enter the content.
		protected override void Render(HtmlTextWriter writer) {
			AddAttributesToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
			// HTML drops a newline right after <textarea>, so this leading one preserves content
			// that itself starts with a newline.
			writer.InnerWriter.Write("\r\n" + HttpUtility.HtmlEncode(Text));
			writer.RenderEndTag();
		}
	}
}
