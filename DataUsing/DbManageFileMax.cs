/*
 * Moves a file's bytes between disk and a SQL Server text/image column in fixed-size blocks.
 * Writes use updatetext and reads use readtext, with the caller supplying the SQL fragments that
 * prepare the column, locate its text pointer and report its length. WriteFileToDB and
 * ReadFileFromDB each open their own connection and choose a single-pass or block-by-block path
 * from block sizes taken from CommDefine. When a dialog is requested, getDialog builds a progress
 * window whose button runs btnOk_Click, and that handler shares the state field with the transfer
 * loops. Application.DoEvents inside the loops lets a confirmed cancel set state to 0, which stops
 * the transfer at the next block. Without the dialog no cancel check runs.
 */
using System;
using System.Windows.Forms;
using DataAccess;
using CommFunctions;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace DataUsing
{
	/// <summary>
	/// DbManageFileMax ------- 文件数据库处理类，最新文件体积处理
	/// </summary>
	public class DbManageFileMax
	{
		/// <summary>
		/// Flag shared by the transfer loops and the cancel button: 2 while writing, 1 while
		/// reading, and 0 after completion, failure or a confirmed cancel; the dialog loops check
		/// it before each block.
		/// </summary>
		protected int state=0;
		public DbManageFileMax()
		{
		}
		/// <summary>
		/// Builds, but does not show, a 544×168 progress window with a caption label, a progress
		/// bar, a percent label and a cancel button. The percent label is named lblShowPercent so
		/// callers walking f.Controls can tell it apart from the caption label.
		/// </summary>
		private Form getDialog(string strFormName,System.Drawing.Icon ico,string strShowContent)
		{
			Form f=new Form();
			f.Text=strFormName;
			f.Icon=ico;
			f.MaximizeBox=false;
			f.MinimizeBox=false;
			f.TopMost=true;
			f.ShowInTaskbar=false;
			f.Height=168;
			f.Width=544;
			f.StartPosition=FormStartPosition.CenterScreen;	//窗体位置居中
			Label lblShow=new Label();
			lblShow.Text=strShowContent;
			lblShow.Left=30;
			lblShow.Top=20;
			lblShow.Text=strShowContent;
			f.Controls.Add(lblShow);
			ProgressBar pb=new ProgressBar();
			pb.Left=30;
			pb.Top=lblShow.Top+lblShow.Height+5;
			// The bar keeps a 30-pixel margin on each side: 544 - 60 = 484 pixels wide.
			pb.Width=f.Width-60;
			f.Controls.Add(pb);
			Label lblPercent=new Label();
			lblPercent.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
			lblPercent.Left=pb.Width-lblPercent.Width-30;
			lblPercent.Top=pb.Height+pb.Top+5;
			lblPercent.Text=pb.Value.ToString()+"%";
			lblPercent.Name="lblShowPercent";
			f.Controls.Add(lblPercent);
			Button btnOk=new System.Windows.Forms.Button();
			btnOk.Text="取消";
			// Puts the button's right edge at the bar's right edge (30 plus the bar width).
			btnOk.Left=pb.Width+30-btnOk.Width;
			btnOk.Top=f.Height-45-btnOk.Height;
			btnOk.Click+=new EventHandler(btnOk_Click);
			f.Controls.Add(btnOk);
			return f;
		}
		/// <summary>
		/// Handles the dialog button. The button's Parent is taken to be the dialog form. If the
		/// bar reads 100 the transfer has finished and the form simply closes; otherwise the user
		/// is asked to confirm, and Yes sets state to 0 so the running loop stops at its next
		/// block.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e) 
		{
			System.Windows.Forms.Button btn=(System.Windows.Forms.Button)sender;
			System.Windows.Forms.Form f=(System.Windows.Forms.Form)btn.Parent;
			System.Windows.Forms.ProgressBar pb=null;
			foreach(Control c in f.Controls)
			{
				if(c.GetType().ToString()=="System.Windows.Forms.ProgressBar")pb=(System.Windows.Forms.ProgressBar)c;
			}
			if(pb.Value==100)f.Close();
			else
			{
				DialogResult result = MessageBox.Show(f, "是否停止当前操作?","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
				if(result == DialogResult.Yes) 
				{
					state=0;
					f.Close();
				}
			}
		}
		public bool WriteFileToDB(string strTargetInit,string strTargetHandle,string strTableName, 
			string strColumnName, string strPath, bool bolShowDialog,string strFormName,System.Drawing.Icon ico,string strShowContent) 
		{
			DbObjectSql obj=new DbObjectSql();
			SqlConnection conn=obj.CreateConnection();
			conn.Open();
			SqlCommand comm=new SqlCommand();
			comm.Connection=conn;
			comm.CommandType=System.Data.CommandType.Text;
			// With the default 15-second connection timeout this leaves each command 5 seconds.
			comm.CommandTimeout=conn.ConnectionTimeout-10;	//防止ExecuteNonQuery时天真等于Connection时间（默认为15秒）
			int blocksize=CommDefine.GetWFileBlock();
			int blocks = 0;
			int length=0;
			string strExec="";
			byte[] block;
			int	percent;
			// 为传入数据库而创建一个 filestream 对象和 reader 对象
			FileStream fs=null;
			// FileShare.ReadWrite lets the file open even while another handle has it open for
			// writing; if opening fails the connection is released and false is returned with no
			// message.
			try{fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);}
			catch{conn.Close();conn.Dispose();return false;}
			BinaryReader r = new System.IO.BinaryReader(fs);
			try
			{
				if(bolShowDialog)
				{
					Form f=this.getDialog(strFormName,ico,strShowContent);
					ProgressBar pb=null;
					Button btn=null;
					Label lblPercent=null;
					foreach(Control c in f.Controls)
					{
						if(c.GetType().ToString()=="System.Windows.Forms.ProgressBar")pb=(ProgressBar)c;
						if(c.GetType().ToString()=="System.Windows.Forms.Button")btn=(Button)c;
						if(c.GetType().ToString()=="System.Windows.Forms.Label" && c.Name=="lblShowPercent")
							lblPercent=(Label)c;
					}
					f.Show();
					f.Refresh();
					DateTime dtBegin=DateTime.Now;
					// Marks a write in progress; the cancel handler resets this to 0, and the loop
					// below checks it.
					state=2;
					//判断文件大小
					int intMaxSize=CommDefine.GetMaxFileSize();
					if(fs.Length>intMaxSize)
					{
						// Dividing by 1048576.0 turns the byte limit into MB for the message, e.g.
						// 10485760 shows as 10.
						System.Windows.Forms.MessageBox.Show("文件上传失败！文件太大，不能超过"+Convert.ToString(intMaxSize/1048576.0)+"MB！");
						conn.Close();
						conn.Dispose();
						f.Refresh();
						f.Close();
						return false;
					}
					if(fs.Length==0)
					{
						System.Windows.Forms.MessageBox.Show("文件上传失败！文件大小不能为0个字节！");
						conn.Close();
						conn.Dispose();
						f.Refresh();
						f.Close();
						return false;
					}
					length=(int)fs.Length;		//取滞留在流中总长
					// Example: with length 10000 and blocksize 4096, blocks is 2 and the 1808-byte
					// remainder is written after the loop; with length 3000, blocks is 0 and the
					// single-write path is taken.
					blocks=length/blocksize;	//确定最佳分块数
					if(blocks==0)				//如果小于块长，就一次性写入了
					{
						comm.CommandText=strTargetInit;							//初始化要更新的字段
						comm.ExecuteNonQuery();	
						strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
						// A delete length of 0 makes updatetext insert @block at offset @length
						// without removing existing bytes, so each block lands at the offset given
						// for it.
						strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
						block=new byte[length];						//设置位数组长
						block=r.ReadBytes(length);					//读从块0开始到块结尾的数据
						comm.CommandText=strExec;
						// Both parameters are created once here; later steps only reassign their
						// values by name.
						comm.Parameters.Add("@block",System.Data.SqlDbType.Image).Value=block;
						comm.Parameters.Add("@length",System.Data.SqlDbType.Int).Value=0;
						comm.ExecuteNonQuery();
					}
					else						//大于就依次往数据库写入块块数据
					{
						comm.CommandText=strTargetInit;							//初始化要更新的字段
						comm.ExecuteNonQuery();	
						strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
						strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
						block=new byte[blocksize];					//设置位数组长
						block=r.ReadBytes(blocksize);				//读从块0开始到块尾的数据
						comm.CommandText=strExec;
						comm.Parameters.Add("@block",System.Data.SqlDbType.Image).Value=block;
						comm.Parameters.Add("@length",System.Data.SqlDbType.Int).Value=0;
						comm.ExecuteNonQuery();
						// Starts at 1 because block 0 was written just above; in the example, i=1
						// writes at offset 4096.
						for(int i=1;i<blocks;i++)
						{			
							// On cancel, strTargetInit is run again (the same statement that
							// prepared the column before the first block), then the stream and
							// connection are released and false is returned.
							if(state==0)
							{
								strExec=strTargetInit;
								comm.CommandText=strExec;
								comm.ExecuteNonQuery();
								block=null;
								fs.Close();
								conn.Close();
								conn.Dispose();
								return false;
							}
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
							block=r.ReadBytes(blocksize);				//开始读数据
							comm.Parameters["@block"].Value=block;		
							comm.Parameters["@length"].Value=i*blocksize;	//设置读的起始位置
							comm.CommandText=strExec;
							comm.ExecuteNonQuery();
							// The percentage counts bytes before this block's offset, so i=1 in
							// the example gives 4096/10000 = 40%.
							percent=(int)(((double)(i*blocksize)/(double)length)*100);	//计算进度
							pb.Value=percent;
							lblPercent.Text=pb.Value.ToString()+"%";
							// Lets the form repaint and a cancel click run between blocks.
							System.Windows.Forms.Application.DoEvents();
						}
						int extra=length%blocksize;							//取最后一次写入的数据大小
						if(extra>0)											//小于就再写一次
						{
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
							block=new byte[extra];						//设置位数组长
							block=r.ReadBytes(extra);					//读数据
							comm.Parameters["@block"].Value=block;
							// The remainder goes at blocks*blocksize: 2*4096 = 8192, and its 1808
							// bytes end at 10000.
							comm.Parameters["@length"].Value=blocks*blocksize;
							comm.CommandText=strExec;
							comm.ExecuteNonQuery();
						}
					}
					// Set to 100 explicitly, since the loop's last percentage is below it; this
					// value also makes the button close the form instead of asking to cancel.
					pb.Value=100;
					lblPercent.Text=pb.Value.ToString()+"%";
					f.TopMost=false;
					btn.Text="关闭";
					DateTime dtEnd=DateTime.Now;
					TimeSpan ts=dtEnd.Subtract(dtBegin);
					double dtTime=ts.TotalMinutes;
					// Elapsed time in minutes to at most two decimals, e.g. 90 seconds shows as
					// 1.5.
					lblPercent.Text=lblPercent.Text+" 用时"+String.Format("{0:0.##}",dtTime)+"分";
					f.Refresh();
					// The dialog closes right after this final refresh.
					f.Close();
				}
				else
				{
					//判断文件大小
					int intMaxSize=CommDefine.GetMaxFileSize();
					// Same steps as the dialog branch, without progress display or cancel checks.
					if(fs.Length>intMaxSize)
					{
						System.Windows.Forms.MessageBox.Show("文件上传失败！文件太大，不能超过"+Convert.ToString(intMaxSize/1048576.0)+"MB！");
						conn.Close();
						conn.Dispose();
						return false;
					}
					if(fs.Length==0)
					{
						System.Windows.Forms.MessageBox.Show("文件上传失败！文件大小不能为0个字节！");
						conn.Close();
						conn.Dispose();
						return false;
					}
					length=(int)fs.Length;		//取滞留在流中总长
					blocks=length/blocksize;	//确定最佳分块数
					if(blocks==0)				//如果小于块长，就一次性写入了
					{
						comm.CommandText=strTargetInit;							//初始化要更新的字段
						comm.ExecuteNonQuery();	
						strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
						strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
						block=new byte[length];						//设置位数组长
						block=r.ReadBytes(length);					//读从块0开始到块结尾的数据
						comm.CommandText=strExec;
						comm.Parameters.Add("@block",System.Data.SqlDbType.Image).Value=block;
						comm.Parameters.Add("@length",System.Data.SqlDbType.Int).Value=0;
						comm.ExecuteNonQuery();
					}
					else						//大于就依次往数据库写入块块数据
					{
						comm.CommandText=strTargetInit;							//初始化要更新的字段
						comm.ExecuteNonQuery();	
						strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
						strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
						block=new byte[blocksize];					//设置位数组长
						block=r.ReadBytes(blocksize);				//读从块0开始到块尾的数据
						comm.CommandText=strExec;
						comm.Parameters.Add("@block",System.Data.SqlDbType.Image).Value=block;
						comm.Parameters.Add("@length",System.Data.SqlDbType.Int).Value=0;
						comm.ExecuteNonQuery();
						for(int i=1;i<blocks;i++)
						{			
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
							block=r.ReadBytes(blocksize);				//开始读数据
							comm.Parameters["@block"].Value=block;		
							comm.Parameters["@length"].Value=i*blocksize;	//设置读的起始位置
							comm.CommandText=strExec;
							comm.ExecuteNonQuery();
						}
						int extra=length%blocksize;							//取最后一次写入的数据大小
						if(extra>0)											//小于就再写一次
						{
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" updatetext "+strTableName+"."+strColumnName+" @content @length 0 @block";
							block=new byte[extra];						//设置位数组长
							block=r.ReadBytes(extra);					//读数据
							comm.Parameters["@block"].Value=block;
							comm.Parameters["@length"].Value=blocks*blocksize;
							comm.CommandText=strExec;
							comm.ExecuteNonQuery();
						}
					}
				}
				block=null;
				fs.Close();
				conn.Close();
				conn.Dispose();
			}
			catch(Exception e)
			{
				// Any failure during the write is reported, state is reset, resources are released
				// and false is returned.
				MessageBox.Show("保存文件异常："+e.Message);
				state=0;
				block=null;
				fs.Close();
				conn.Close();
				conn.Dispose();
				return false;
			}
			state=0;
			return true;
		}

		/// <summary>
		/// Reads the column value back into strPath, creating or truncating that file.
		/// strTargetLength must return the byte length as an int scalar, strTargetSelect the whole
		/// value for the single-read path, and strTargetHandle works as in WriteFileToDB. The
		/// output file is deleted when the value is empty, on cancel and on exception.
		/// </summary>
		public bool ReadFileFromDB(string strTargetSelect,string strTargetLength,string strTargetHandle,string strTableName, 
			string strColumnName, string strPath, bool bolShowDialog,string strFormName,System.Drawing.Icon ico,string strShowContent) 
		{
			DbObjectSql obj=new DbObjectSql();
			SqlConnection conn=obj.CreateConnection();
			conn.Open();
			SqlCommand comm=new SqlCommand();
			comm.Connection=conn;
			comm.CommandType=System.Data.CommandType.Text;
			comm.CommandTimeout=conn.ConnectionTimeout-10;	//防止ExecuteNonQuery时天真等于Connection时间（默认为15秒）
			// Reads use their own block size from CommDefine, separate from the write block size.
			int blocksize=CommDefine.GetRFileBlock();
			int blocks = 0;
			int length=0;
			string strExec="";
			byte[] block;
			int	percent;
			// FileMode.Create truncates an existing file before any data is fetched.
			FileStream fs=new System.IO.FileStream(strPath, System.IO.FileMode.Create);
			try
			{
				comm.CommandText=strTargetLength;			//先得到文件的大小
				// The cast requires the length query to return an int.
				length=(int)comm.ExecuteScalar();
				if(length==0)
				{
					System.Windows.Forms.MessageBox.Show("文件内容为空！");
					fs.Close();
					System.IO.File.Delete(strPath);
					conn.Close();
					conn.Dispose();
					return false;
				}
				blocks=length/blocksize;
				if(bolShowDialog)
				{
					Form f=this.getDialog(strFormName,ico,strShowContent);
					ProgressBar pb=null;
					Button btn=null;
					Label lblPercent=null;
					foreach(Control c in f.Controls)
					{
						if(c.GetType().ToString()=="System.Windows.Forms.ProgressBar")pb=(ProgressBar)c;
						if(c.GetType().ToString()=="System.Windows.Forms.Button")btn=(Button)c;
						if(c.GetType().ToString()=="System.Windows.Forms.Label" && c.Name=="lblShowPercent")
							lblPercent=(Label)c;
					}
					f.Show();
					f.Refresh();
					DateTime dtBegin=DateTime.Now;
					// Marks a read in progress for the cancel check below.
					state=1;
					if(blocks==0)				//如果小于块长，就一次性读出
					{
						strExec=strTargetSelect;
						comm.CommandText=strExec;
						block=new byte[length];
						// A value shorter than one block is fetched whole by strTargetSelect, and
						// exactly length bytes of it are written.
						block=comm.ExecuteScalar() as byte[];
						fs.Write(block,0,length);
						pb.Value=100;
						lblPercent.Text=pb.Value.ToString()+"%";
						f.TopMost=false;
						btn.Text="关闭";
						DateTime dtEnd=DateTime.Now;
						TimeSpan ts=dtEnd.Subtract(dtBegin);
						double dtTime=ts.TotalMinutes;
						lblPercent.Text=lblPercent.Text+" 用时"+String.Format("{0:0.##}",dtTime)+"分";
						f.Refresh();
						f.Close();
					}
					else						//大于就依次往数据库读出块块数据
					{
						// Starts at 0, unlike the write loop, because no block is read before the
						// loop.
						for(int i=0;i<blocks;i++)
						{
							if(state==0)
							{
								block=null;
								fs.Close();
								System.IO.File.Delete(strPath);
								conn.Close();
								conn.Dispose();
								return false;
							}
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							// readtext returns @count bytes starting at @start; HOLDLOCK keeps a
							// shared lock on the text value until the transaction ends.
							strExec=strExec+" readtext "+strTableName+"."+strColumnName+" @content @start @count HOLDLOCK";
							// Parameters are added on the first pass and reassigned by name
							// afterwards.
							if(i==0)
							{
								comm.Parameters.Add("@start",System.Data.SqlDbType.Int).Value=0;
								comm.Parameters.Add("@count",System.Data.SqlDbType.Int).Value=blocksize;
							}
							else
							{
								comm.Parameters["@start"].Value=i*blocksize;
								comm.Parameters["@count"].Value=blocksize;
							}
							comm.CommandText=strExec;
							block=comm.ExecuteScalar() as byte[];
							fs.Write(block,0,blocksize);
							// Progress uses the offset of the current block: in the 10000/4096
							// example, i=0 shows 0% and i=1 shows 40%.
							percent=(int)(((double)(i*blocksize)/(double)length)*100);	//计算进度
							pb.Value=percent;
							lblPercent.Text=pb.Value.ToString()+"%";
							System.Windows.Forms.Application.DoEvents();
						}
						int extra=length%blocksize;							//取最后一次读出的数据大小
						if(extra>0)											//小于就再读一次
						{
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" readtext "+strTableName+"."+strColumnName+" @content @start @count HOLDLOCK";
							block=new byte[extra];
							// The remainder starts at blocks*blocksize, as in the write path.
							comm.Parameters["@start"].Value=blocks*blocksize;
							comm.Parameters["@count"].Value=extra;
							comm.CommandText=strExec;
							block=comm.ExecuteScalar() as byte[];
							fs.Write(block,0,extra);
						}
						pb.Value=100;
						lblPercent.Text=pb.Value.ToString()+"%";
						f.TopMost=false;
						btn.Text="关闭";
						DateTime dtEnd=DateTime.Now;
						TimeSpan ts=dtEnd.Subtract(dtBegin);
						double dtTime=ts.TotalMinutes;
						lblPercent.Text=lblPercent.Text+" 用时"+String.Format("{0:0.##}",dtTime)+"分";
						f.Refresh();
						f.Close();
					}
				}
				else
				{
					// Same steps as the dialog branch, without progress display or cancel checks.
					if(blocks==0)				//如果小于块长，就一次性读出
					{
						strExec=strTargetSelect;
						comm.CommandText=strExec;
						block=new byte[length];
						block=comm.ExecuteScalar() as byte[];
						fs.Write(block,0,length);
					}
					else						//大于就依次往数据库读出块块数据
					{
						for(int i=0;i<blocks;i++)
						{
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" readtext "+strTableName+"."+strColumnName+" @content @start @count HOLDLOCK";
							if(i==0)
							{
								comm.Parameters.Add("@start",System.Data.SqlDbType.Int).Value=0;
								comm.Parameters.Add("@count",System.Data.SqlDbType.Int).Value=blocksize;
							}
							else
							{
								comm.Parameters["@start"].Value=i*blocksize;
								comm.Parameters["@count"].Value=blocksize;
							}
							comm.CommandText=strExec;
							block=comm.ExecuteScalar() as byte[];
							fs.Write(block,0,blocksize);
						}
						int extra=length%blocksize;							//取最后一次读出的数据大小
						if(extra>0)											//小于就再读一次
						{
							strExec="declare @content varbinary(16) "+strTargetHandle;	//得到处理句柄
							strExec=strExec+" readtext "+strTableName+"."+strColumnName+" @content @start @count HOLDLOCK";
							block=new byte[extra];
							comm.Parameters["@start"].Value=blocks*blocksize;
							comm.Parameters["@count"].Value=extra;
							comm.CommandText=strExec;
							block=comm.ExecuteScalar() as byte[];
							fs.Write(block,0,extra);
						}
					}
				}
				block=null;
				fs.Close();
				conn.Close();
				conn.Dispose();
			}
			catch(Exception e)
			{
				MessageBox.Show("读取文件异常："+e.Message);
				state=0;
				block=null;
				fs.Close();
				// Removes the partly written output file after a failure.
				System.IO.File.Delete(strPath);
				conn.Close();
				conn.Dispose();
				return false;
			}
			// Resets state to 0 for the next transfer.
			state=0;
			return true;
		}
	}
}
