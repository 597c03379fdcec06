/*
 * Edits the slideshow settings that flashconfigHelper stores: an autoplay time and four items in
 * fixed form slots, each with a sort number, link and image. getData fills slot i from Items[i].
 * On submit, btnsubmit_Click rebuilds all four items from the form. It uploads any replacement
 * images and keeps the old path for slots with no upload. It then deletes the replaced image
 * files, sorts the items, saves, and refills the form from the stored result. Items are matched to
 * slots only by position, so the stored config must hold at least four items.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Hxj.Common;
using Hxj.Web;

using LanriZo.Utils;

namespace LanriZo.admin
{
    public class flashconfig : LanriZo.Pages.AdminPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm aspnetForm;
        protected System.Web.UI.WebControls.TextBox txttime;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv1;
        protected System.Web.UI.WebControls.RangeValidator rv1;
        protected System.Web.UI.WebControls.TextBox txturl1;
        protected System.Web.UI.WebControls.TextBox txtsort1;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv2;
        protected System.Web.UI.WebControls.RangeValidator rv2;
        protected System.Web.UI.WebControls.FileUpload fileimg1;
        protected System.Web.UI.WebControls.Image imgshow1;
        protected System.Web.UI.WebControls.TextBox txturl2;
        protected System.Web.UI.WebControls.TextBox txtsort2;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv3;
        protected System.Web.UI.WebControls.RangeValidator rv3;
        protected System.Web.UI.WebControls.FileUpload fileimg2;
        protected System.Web.UI.WebControls.Image imgshow2;
        protected System.Web.UI.WebControls.TextBox txturl3;
        protected System.Web.UI.WebControls.TextBox txtsort3;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv4;
        protected System.Web.UI.WebControls.RangeValidator rv4;
        protected System.Web.UI.WebControls.FileUpload fileimg3;
        protected System.Web.UI.WebControls.Image imgshow3;
        protected System.Web.UI.WebControls.TextBox txturl4;
        protected System.Web.UI.WebControls.TextBox txtsort4;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfv5;
        protected System.Web.UI.WebControls.RangeValidator rv5;
        protected System.Web.UI.WebControls.FileUpload fileimg4;
        protected System.Web.UI.WebControls.Image imgshow4;
        protected System.Web.UI.WebControls.Button btnsubmit;


        protected void Page_Load(object sender, EventArgs e)
        {
            // Filled only on the first request. On postback the boxes keep what the user typed,
            // and btnsubmit_Click calls getData itself after saving.
            if (!IsPostBack)
            {
                getData();
            }
        }
        void getData()
        {
            // Items is indexed 0 to 3, so a config with fewer than four items throws
            // ArgumentOutOfRangeException here.
            var m = flashconfigHelper.Load();
            txttime.Text = m.AutoPlayTime.ToString();

            var item = m.Items[0];
            txtsort1.Text = item.Id.ToString();
            txturl1.Text = item.Link;
            // Stored paths are root-relative. Leading slashes and backslashes are trimmed before
            // "~/" is added, so "/webpic/images/a.jpg" becomes "~/webpic/images/a.jpg" and
            // resolves against the application root.
            imgshow1.ImageUrl = "~/" + item.Item_url.TrimStart('/', '\\');

            item = m.Items[1];
            txtsort2.Text = item.Id.ToString();
            txturl2.Text = item.Link;
            imgshow2.ImageUrl = "~/" + item.Item_url.TrimStart('/', '\\');

            item = m.Items[2];
            txtsort3.Text = item.Id.ToString();
            txturl3.Text = item.Link;
            imgshow3.ImageUrl = "~/" + item.Item_url.TrimStart('/', '\\');

            item = m.Items[3];
            txtsort4.Text = item.Id.ToString();
            txturl4.Text = item.Link;
            imgshow4.ImageUrl = "~/" + item.Item_url.TrimStart('/', '\\');
        }
        protected void btnsubmit_Click(object sender, EventArgs e)
        {
            // Stops when any validator on the page fails, leaving the stored config and image
            // files untouched.
            if (!IsValid)
                return;
            var m = new LanriZo.Utils.flashconfig();
            // Text that is not a number falls back to 10 seconds instead of throwing.
            m.AutoPlayTime = ConvertHelper.ToInt32(this.txttime.Text, 10);
            var upload = new Hxj.Web.UploadFile();
            // Only these extensions are accepted; any other file comes back with HasError set and
            // aborts the save below.
            upload.AddAllowFileExtension(new string[] { "jpg", "gif", "jpeg" });
            upload.FilePath = "~/webpic/images";
            UploadFileInfo info;
            // Physical root, used to turn the stored relative image paths into file paths for
            // deletion.
            var root = Server.MapPath("~/"); //网站根目录

            List<flashconfigitem> items = new List<flashconfigitem>();
            // Old items are read from storage, not from the form. Form slot i therefore pairs with
            // olditems[i], which is the same item getData showed in that slot.
            var olditems = flashconfigHelper.Load().Items;
            // Replaced images are only queued here. An upload error returns before the delete
            // loop, so no old picture is removed when the save is abandoned.
            List<string> deleteimgs = new List<string>();
            flashconfigitem item = new flashconfigitem();
            // Convert.ToInt32 throws on text that is not a number; the sort box's value becomes
            // the item's Id.
            item.Id = Convert.ToInt32(this.txtsort1.Text);
            item.Link = this.txturl1.Text.Trim();
            if (fileimg1.HasFile)
            {
                info = upload.Upload(fileimg1.PostedFile);
                if (info.HasError)
                {
                    JavaScript.MsgBox(info.ErrorText);
                    return;
                }
                // Upload returns a "~/"-rooted path; removing "~/" stores it in the same
                // root-relative form, for example "~/webpic/images/x.jpg" becomes
                // "webpic/images/x.jpg".
                item.Item_url = info.Path.Replace("~/", "");
                // The old picture for this slot is queued for deletion only because a new one
                // replaced it.
                deleteimgs.Add(Path.Combine(root, olditems[0].Item_url.TrimStart('/', '\\')));
            }
            else
            {
                // With no file chosen, the slot keeps its current image path unchanged.
                item.Item_url = olditems[0].Item_url;
            }
            items.Add(item);

            item = new flashconfigitem();
            item.Id = Convert.ToInt32(this.txtsort2.Text);
            item.Link = this.txturl2.Text.Trim();
            if (fileimg2.HasFile)
            {
                info = upload.Upload(fileimg2.PostedFile);
                if (info.HasError)
                {
                    JavaScript.MsgBox(info.ErrorText);
                    return;
                }
                item.Item_url = info.Path.Replace("~/", "");
                deleteimgs.Add(Path.Combine(root, olditems[1].Item_url.TrimStart('/', '\\')));
            }
            else
            {
                item.Item_url = olditems[1].Item_url;
            }
            items.Add(item);
            item = new flashconfigitem();
            item.Id = Convert.ToInt32(this.txtsort3.Text);
            item.Link = this.txturl3.Text.Trim();
            if (fileimg3.HasFile)
            {
                info = upload.Upload(fileimg3.PostedFile);
                if (info.HasError)
                {
                    JavaScript.MsgBox(info.ErrorText);
                    return;
                }
                item.Item_url = info.Path.Replace("~/", "");
                deleteimgs.Add(Path.Combine(root, olditems[2].Item_url.TrimStart('/', '\\')));
            }
            else
            {
                item.Item_url = olditems[2].Item_url;
            }
            items.Add(item);
            item = new flashconfigitem();
            item.Id = Convert.ToInt32(this.txtsort4.Text);
            item.Link = this.txturl4.Text.Trim();
            if (fileimg4.HasFile)
            {
                info = upload.Upload(fileimg4.PostedFile);
                if (info.HasError)
                {
                    JavaScript.MsgBox(info.ErrorText);
                    return;
                }
                item.Item_url = info.Path.Replace("~/", "");
                deleteimgs.Add(Path.Combine(root, olditems[3].Item_url.TrimStart('/', '\\')));
            }
            else
            {
                item.Item_url = olditems[3].Item_url;
            }
            items.Add(item);
            // Items are put into flashconfigitem's own ordering before saving. After the reload
            // below, a picture can therefore appear in a different slot from the one it was
            // entered in.
            items.Sort();
            m.Items = items;

            // The old files are deleted before the new config is written by flashconfigHelper.Set.
            foreach (var img in deleteimgs)
            {
                File.Delete(img);
            }
            flashconfigHelper.Set(m);
            JavaScript.MsgBox("操作成功!");
            // Refills the form from the saved config, so the slots show the sorted order and the
            // new image paths.
            getData();
        }

    }
}
