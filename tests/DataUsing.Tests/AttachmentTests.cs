using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataUsing;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

public class AttachmentTests
{
    private static readonly string Dir = Path.Combine(Path.GetTempPath(), "attachtests");

    // A new tb_zhishifilelist row and a local file of that name holding the given bytes.
    private static int NewRow(string ext, byte[] bytes, out string path)
    {
        string name = "f" + Guid.NewGuid().ToString("N").Substring(0, 10) + ext;
        Directory.CreateDirectory(Dir);
        path = Path.Combine(Dir, name);
        if (bytes != null) File.WriteAllBytes(path, bytes);
        return DbManageSql.zhishifilelist_add(name, name, ext, "");
    }

    private static byte[] Bytes(int n)
    {
        byte[] b = new byte[n];
        new Random(n).NextBytes(b);
        return b;
    }

    private static int Save(int id, string path) =>
        new DbManageFile().SaveFileToDB(SqlDbType.Image, "update tb_zhishifilelist set zhshfile=@zhshfile where id=" + id, "@zhshfile", path);

    private static string Read(int id) =>
        new DbManageFile().ReadFileFromDB("select zhshfile from tb_zhishifilelist where id=" + id,
            "select zhshfilename from tb_zhishifilelist where id=" + id, "zhshfile", "zhshfilename", "AttachTest");

    private static bool RowExists(int id) =>
        DbManageSql.SearchData("select id from tb_zhishifilelist where id=" + id).Tables[0].Rows.Count == 1;

    // The waiting window and the progress window were closed by the code.
    private static void NoneOpen() =>
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CommFunctions.frmWaiting || f.Text.StartsWith("文件"));

    // Runs the call, closing each modal dialog it opens; returns the dialogs' types.
    private static List<string> ClosingDialogs(Action call)
    {
        List<string> shown = new List<string>();
        using (Timer timer = new Timer { Interval = 200 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown.Add(f.GetType().Name);
                    f.Close();
                }
            };
            timer.Start();
            call();
        }
        return shown;
    }

    [Fact]
    public void F2_SmallFileSavedAndReadBackStraight()
    {
        byte[] bytes = Bytes(3000);
        int id = NewRow(".txt", bytes, out string path);
        Assert.Equal(1, Save(id, path));
        NoneOpen();
        string back = Read(id);
        Assert.Equal(Path.Combine(Application.StartupPath, "AttachTest", Path.GetFileName(path)), back.Replace('\\', '/'));
        Assert.Equal(bytes, File.ReadAllBytes(back));

        byte[] other = Bytes(500);
        Assert.Equal(1, new DbManageFile().SaveBinaryToDB(SqlDbType.Image, "update tb_zhishifilelist set zhshfile=@zhshfile where id=" + id, "@zhshfile", other));
        string sql = "select zhshfile from tb_zhishifilelist where id=" + id;
        Assert.Equal(other, File.ReadAllBytes(new DbManageFile().ReadFileFromDB(sql, "zhshfile", "b.bin", "AttachTest")));
        string own = Path.Combine(Dir, "own" + id);
        Assert.Equal(other, File.ReadAllBytes(new DbManageFile().ReadFileFromDB(sql,
            "select zhshfilename from tb_zhishifilelist where id=" + id, "zhshfile", "zhshfilename", own, false)));
    }

    [Fact]
    public void F1_F2_LargeFileInBlocks()
    {
        byte[] bytes = Bytes(10250);
        int id = NewRow(".bin", bytes, out string path);
        using (TestSettings.Canshu("MaxFileWay", "true"))
        using (TestSettings.Config("WFileBlock", "1000"))
        using (TestSettings.Config("RFileBlock", "700"))
        {
            Assert.Equal(1, Save(id, path));
            Assert.Equal(bytes, File.ReadAllBytes(Read(id)));
        }
        Assert.Equal(bytes, File.ReadAllBytes(Read(id)));
        NoneOpen();
    }

    [Fact]
    public void F1_F2_ThroughFtp()
    {
        byte[] bytes = Bytes(4000);
        int id = NewRow(".pdf", bytes, out string path);
        using (TestSettings.Config("FtpWay", "true"))
        {
            Assert.Equal(1, Save(id, path));
            Assert.Equal(bytes, File.ReadAllBytes(Read(id)));
        }
        // The column was not written: the file is on the FTP server only.
        Assert.Equal(0, DbManageSql.SearchData("select isnull(datalength(zhshfile),0) from tb_zhishifilelist where id=" + id).Tables[0].Rows[0][0]);
    }

    [Fact]
    public void F1_LargeImageIsCompressedFirst()
    {
        int id = NewRow(".jpg", null, out string path);
        using (Bitmap bmp = new Bitmap(600, 600, PixelFormat.Format24bppRgb))
        {
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, 600, 600), ImageLockMode.WriteOnly, bmp.PixelFormat);
            Marshal.Copy(Bytes(data.Stride * 600), 0, data.Scan0, data.Stride * 600);
            bmp.UnlockBits(data);
            EncoderParameters q = new EncoderParameters(1);
            q.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
            bmp.Save(path, ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid), q);
        }
        // JFIF density 96 dpi, as scanners write it (libgdiplus reads a file without one as 0 dpi).
        byte[] jpg = File.ReadAllBytes(path);
        Array.Copy(new byte[] { 1, 0, 96, 0, 96 }, 0, jpg, 13, 5);
        File.WriteAllBytes(path, jpg);
        Assert.True(new FileInfo(path).Length > 500000);
        Assert.Equal(1, Save(id, path));
        byte[] stored = File.ReadAllBytes(Read(id));
        Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "ImageCompress", Path.GetFileName(path))), stored);
        Assert.True(stored.Length < new FileInfo(path).Length);
    }

    [Fact]
    public void F1_MissingFileOrBadImageDeletesRow()
    {
        int id = NewRow(".txt", null, out string path);
        int result = -1;
        Assert.Equal(new[] { "MessageBoxForm" }, ClosingDialogs(() => result = Save(id, path)));
        Assert.Equal(0, result);
        Assert.False(RowExists(id));

        id = NewRow(".jpg", Bytes(3000), out path);
        using (TestSettings.Canshu("StartImageCompressSize", "1000"))
        using (TestSettings.Canshu("ImageErrorCopySize", "2000"))
        {
            Assert.Equal(new[] { "frmMessage" }, ClosingDialogs(() => result = Save(id, path)));
        }
        Assert.Equal(0, result);
        Assert.False(RowExists(id));
        NoneOpen();
    }

    [Fact]
    public void F3_OpenInWord()
    {
        byte[] bytes = Bytes(2000);
        int id = NewRow(".doc", bytes, out string path);
        Assert.Equal(1, Save(id, path));
        string sql = "select zhshfile from tb_zhishifilelist where id=" + id, name = "select zhshfilename from tb_zhishifilelist where id=" + id;

        new DbManageFile().OpenWordFile2(sql, name, "zhshfile", "zhshfilename", "AttachTest");
        Word.Application app = Word.Application.Started.Last();
        Assert.True(app.Visible);
        Assert.True(app.Documents[0].Active);
        Assert.Equal(Read(id), app.Documents[0].FullName);
        Assert.Equal(bytes, File.ReadAllBytes(app.Documents[0].FullName));

        new DbManageFile().OpenWordFile(sql, name, "zhshfile", "zhshfilename", "AttachTest");
        Assert.Equal(Read(id), Word.Application.Started.Last().Documents[0].FullName);
        new DbManageFile().OpenWordFile3(path);
        Assert.Equal(path, Word.Application.Started.Last().Documents[0].FullName);

        int started = Word.Application.Started.Count;
        Assert.Equal(new[] { "MessageBoxForm" }, ClosingDialogs(() => new DbManageFile().OpenWordFile3(path + ".none")));
        Assert.Equal(started, Word.Application.Started.Count);
    }
}
