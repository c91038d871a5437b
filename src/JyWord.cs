/*
 * Runs a small always-on-top form with one button that exports the subtitle tracks of an editor's
 * draft JSON, writing one SRT or TXT file for each track. The constructor allows only one running
 * instance. It also loads settings from a JSON array file in the working directory, creating that
 * file with defaults on first run. A click finds the draft file, then Readjson turns it into one
 * text per track, and the user picks the output folder. The draft file is either the one in the
 * newest project folder under the running editor's install path, or one chosen in a file dialog. A
 * right-click menu switches path search and output format, saving each change to the settings
 * file; choosing a format also starts an export at once.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.Text;

namespace WinFormsJy
{
    public class JyWord : hoverButton
    {
        /// <summary>
        /// Form position at the last mouse press; the Click handler compares it with the current
        /// position to tell a click from a drag.
        /// </summary>
        private Point form_offset;
        /// <summary>
        /// Cursor position inside the button at the last press; MouseMove subtracts it so the form
        /// follows the cursor without jumping.
        /// </summary>
        private Point mouse_offset;
        private Button button转换;
        private System.Windows.Forms.ToolTip toolTip1;
        private static System.Threading.Mutex objMutex;
        private ContextMenuStrip cmsb;

        /// <summary>
        /// Appended after the install folder to reach the folder that holds one subfolder per
        /// project.
        /// </summary>
        private string defaultpath = @"\User Data\Projects\com.lveditor.draft\";
        private string jianyingpath = "";
        private string jsonfilename = "draft_content.json";
        /// <summary>
        /// Looked for in the lowercased executable or draft path, where the path is cut just after
        /// it, so it must be lowercase to match.
        /// </summary>
        private string jianyingname = "jianyingpro";
        /// <summary>
        /// Matched against lowercased process names to find the running editor.
        /// </summary>
        private string jianyingkey = "jianying";
        private string jyjsonsetfile = "jyjson.json";
        /// <summary>
        /// Either "SRT" or "TXT"; its lowercase form is also the extension of the exported files.
        /// </summary>
        private string outformat = "SRT";
        /// <summary>
        /// "1" finds the draft from the running editor; "0" asks for the file in a dialog. It is
        /// stored as a string in the settings file.
        /// </summary>
        private string autosearchpath = "1";
      
        /// <summary>
        /// The shape of the single element of the settings array; its property names are the keys
        /// that read_jyjsonfile and update_jyjsonkey use.
        /// </summary>
        public class JySet
        {
            public string defaultPath { get; set; }
            public string jianyingPath { get; set; }
            public string defaultJsonFilename { get; set; }
            public string defaultExeName { get; set; }
            public string defaultKey { get; set; }
            public string jyjsonSetFile { get; set; }
            public string outFormat { get; set; }
            public string autoSearchPath { get; set; }
        }


        /// <summary>
        /// One text material from the draft, kept so that track segments can be matched to their
        /// text by ID.
        /// </summary>
        public class JyText
        {
            public string ID { get; set; }
            public string Text { get; set; }
            public string startTime { get; set; }
            public string endTime { get; set; }
        }

        /// <summary>
        /// Filled by Readjson and cleared at the start of each read, so it only ever holds the last
        /// draft's texts.
        /// </summary>
        public List<JyText> JyTexts = new List<JyText>();



        public JyWord()
        {
            InitializeComponent();

            bool isNew;
            // A named mutex keyed on the process name allows one instance per machine session; a
            // second copy exits at once. The static field holds it for the program's life.
            objMutex = new System.Threading.Mutex(true, Process.GetCurrentProcess().ProcessName, out isNew);
            if(!isNew)
            {
                MessageBox.Show("程序已运行，不能再次打开！");
                Environment.Exit(1);
            }

            // Places the form near the left edge at two thirds of the working-area height; with a
            // height of 1040, 1040 / 3 = 346 by integer division, and 346 * 2 = 692.
            int h = Screen.PrimaryScreen.WorkingArea.Height;
            int x = 20;
            int y = h / 3 * 2;

            this.Location = new System.Drawing.Point(x, y);
            JyTexts.Clear();

            // The settings file name is relative, so it is resolved against the current working
            // directory. On first run the fields keep their initial values, which match the
            // defaults written here.
            if (!File.Exists(jyjsonsetfile))
            {
                List<JySet> jylist = new List<JySet>();
                JySet jyset = new JySet();
                jyset.jianyingPath = "";
                jyset.defaultPath = @"\User Data\Projects\com.lveditor.draft\";
                jyset.defaultJsonFilename = "draft_content.json";
                jyset.defaultExeName = "jianyingpro";
                jyset.defaultKey = "jianying";
                jyset.jyjsonSetFile = "jyjson.json";
                jyset.outFormat = "SRT";
                jyset.autoSearchPath = "1";
                jylist.Add(jyset);
                writeJsonFile(jyjsonsetfile, JsonConvert.SerializeObject(jylist));

            }
            else
            {
                // Each call reopens and parses the whole file, and each key must be present in its
                // first element.
                jianyingpath = read_jyjsonfile("jianyingPath", jyjsonsetfile);
                defaultpath = read_jyjsonfile("defaultPath", jyjsonsetfile);
                jsonfilename = read_jyjsonfile("defaultJsonFilename", jyjsonsetfile);
                jianyingname = read_jyjsonfile("defaultExeName", jyjsonsetfile);
                jianyingkey = read_jyjsonfile("defaultKey", jyjsonsetfile);
                 
                outformat = read_jyjsonfile("outFormat", jyjsonsetfile);
                autosearchpath = read_jyjsonfile("autoSearchPath", jyjsonsetfile);

            }

        }
        private void button转换_Click(object sender, EventArgs e)
        {
            // A press that ended a drag moved the form, and starts no export.
            if (form_offset != new Point(this.Left, this.Top)) return;

            jyjson2srtext();
        }

       

        /// <summary>
        /// Scans all processes that have a main window and returns the executable path of the last
        /// one whose lowercased name contains jianyingkey, or "" if none does. A process whose
        /// module cannot be read throws; the error is written to the console and that process is
        /// skipped.
        /// </summary>
        private string getjypath()
        {
            string jypath = "";
            Process[] processlist = Process.GetProcesses();
            foreach (Process process in processlist)
            {
                try
                {
                    if (process.MainWindowHandle == IntPtr.Zero)
                        continue;

                    if (process.ProcessName.ToLower().Contains(jianyingkey))
                        jypath = process.MainModule.FileName;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

            }
            return jypath;
        }
        /// <summary>
        /// Picks the draft file by the current mode, turns it into one text per track, and writes
        /// each text to its own file in a chosen folder. After a successful export it saves the
        /// install root derived from the draft path.
        /// </summary>
        private void jyjson2srtext()
        {
            string jypath = getjypath();
            // Only automatic mode needs the running editor, so manual mode goes on without it.
            if (string.IsNullOrEmpty(jypath) && autosearchpath == "1")
            {
                MessageBox.Show("剪映未启动，系统找不到剪映路径，\r\n 请启动【剪映】或去掉【自动匹配字幕路径】手选");
                return;
            }
            string path = "";
            if (autosearchpath== "0")
            {
                OpenFileDialog dig = new OpenFileDialog();
               // The install root saved after an earlier export; when it is present it takes
               // priority over the running process.
               string root= read_jyjsonfile("jianyingPath", jyjsonsetfile);

                if (String.IsNullOrEmpty(root) && String.IsNullOrEmpty(jypath))
                {
                    MessageBox.Show("剪映未启动，系统找不到剪映路径，\r\n 请启动【剪映】");
                    return ;
                }
                
                
                // Derives the root from the executable path by cutting after the first occurrence
                // of jianyingname and appending defaultpath. For example,
                // "c:\apps\jianyingpro\bin\a.exe" becomes "c:\apps\jianyingpro" + defaultpath.
                if (string.IsNullOrEmpty(root))
                {
                    jypath = jypath.ToLower();
                    int jyindex = jypath.IndexOf(jianyingname);
                    root = jypath.Substring(0, jyindex)+ jianyingname+ defaultpath;
                }
                else
                    root += defaultpath;


                dig.InitialDirectory = root;
                dig.Title = "请选择导入json文件";
                dig.Filter = "剪映json文件|draft_content.json|json文件|*.json";
                if (dig.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                path = dig.FileName;
            }
            else
            {
                jypath = jypath.ToLower();
                // In automatic mode jypath is known to be non-empty here, because the empty case
                // returned above with autosearchpath "1".
                int jyindex = jypath.IndexOf(jianyingname);
                string root  = jypath.Substring(0, jyindex) + jianyingname + defaultpath;
                // Takes the subfolder with the latest LastWriteTime as the current project. The
                // 1900 start date lets any real folder win, and the strict comparison keeps the
                // first of any folders with equal times. With no subfolders, lastdirName stays ""
                // and the path becomes "\" plus the file name.
                DirectoryInfo directory = new DirectoryInfo(root);
                DirectoryInfo[] dirs = directory.GetDirectories();
                DateTime max = System.Convert.ToDateTime("1900-01-01");
                string lastdirName = "";
                foreach (DirectoryInfo dir in dirs)
                {
                    if (dir.LastWriteTime.CompareTo(max) > 0)
                    {
                        lastdirName = dir.FullName;
                        max = dir.LastWriteTime;
                    }

                }
                path = lastdirName+"\\"+ jsonfilename;



            }
            
           
            List<string> OutTexts = Readjson("读剪映字幕json文件", path, outformat);
            // An empty list means no track had text or Readjson has already shown an error, so no
            // folder is asked for.
            if (OutTexts.Count == 0) return;

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.Cancel)
            {
                //没有选择目录
            }
            else
            {
                string ChuPlan = folderBrowserDialog1.SelectedPath;  //选择目录返回目录名
                if (!Directory.Exists(ChuPlan))
                {
                    MessageBox.Show("没有选择修改后目录");
                    return;
                }

                // Files are numbered from 1 in list order; with SRT, the second text goes to
                // "第2轨.srt". File.Create replaces a file of the same name.
                int i = 1;
                foreach (string str1 in OutTexts)
                {

                    using (FileStream fs = File.Create(ChuPlan + "\\第" + i.ToString() + "轨."+ outformat.ToLower()))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            sw.WriteLine(str1);
                        }

                    }

                    i++;
                }
               
                    // Stores the lowercased install root taken from the draft path, so manual mode
                    // can open its dialog there next time. It is stored only when the path
                    // contains jianyingname.
                    path = path.ToLower();
                    int jyindex = path.IndexOf(jianyingname);
                    if (jyindex >= 0)
                    {
                        jianyingpath = path.Substring(0, jyindex) + jianyingname;
                        update_jyjsonkey("jianyingPath", jyjsonsetfile, jianyingpath);
                    }
                    MessageBox.Show("导出数据成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    GC.Collect();

            }
        }
        /// <summary>
        /// Parses the whole file as a JSON array and returns the key's value in the first element
        /// as a string, or "" for an empty array. A top-level value that is not an array makes the
        /// cast throw.
        /// </summary>
        private string read_jyjsonfile(string key, string filename)
        {

            using (StreamReader file = File.OpenText(filename))
            using (var reader = new JsonTextReader(file))
            {

                JArray jarry = (JArray)JToken.ReadFrom(reader);
                string jvalue = "";
                if (jarry.Count > 0)
                    jvalue = jarry[0][key].ToString();
                return jvalue;

            }
        }

        /// <summary>
        /// Read-modify-write of the first array element. The whole file is rewritten in
        /// JToken.ToString's indented form, and the array must not be empty.
        /// </summary>
        private void update_jyjsonkey(string key,string filename,string value)
        {
            {
                string sJsonText = System.IO.File.ReadAllText(filename, Encoding.UTF8);
                JArray jarry = JArray.Parse(sJsonText);
                jarry[0][key] = value;
                string sNewJson = Convert.ToString(jarry);
                File.WriteAllText(filename, sNewJson);
            }
        }
        
        
       


        /// <summary>
        /// Returns one text per track that has at least one matching segment, either in SRT form or
        /// as plain lines. Any parse failure shows a message and returns an empty list, so
        /// nothing is written.
        /// </summary>
        public List<string> Readjson(string key, string filename, string coutformat)
        {
            
            // str1 collects the text of the current track only; it is reset for each track.
            List<string> mlist = new List<string>();
            string str1 = "";

            if (!File.Exists(filename))
            {
                MessageBox.Show("没有找到剪映字幕文件，请用【智能字幕】->【识别字幕】");
                return mlist;
            }
            try
            {
                using (StreamReader file = File.OpenText(filename))
                using (var reader = new JsonTextReader(file))
                {
                    int jyindex = 0;
                    // The root must be an object with materials.texts, tracks and platform.os; if
                    // any is missing, an exception is thrown and handled by the catch below.
                    JObject o2 = (JObject)JToken.ReadFrom(reader);
                    //读字幕array texts
                    JToken texts = o2["materials"]["texts"];

                    //读字幕array track
                    JToken tracks = o2["tracks"];
                    // Passed to getSrtTimeText, where an empty value changes how the times are
                    // scaled.
                    string jyos = o2["platform"]["os"].ToString();



                    JyTexts.Clear();
                    foreach (var text in texts.ToArray())
                    {
                        JyText jytext = new JyText();
                        jytext.ID = text["id"].ToString();
                        jytext.Text = text["content"].ToString();
                        JyTexts.Add(jytext);                       

                    }





                    //读字幕 track
                    foreach (var track in tracks.ToArray())
                    {
                        str1 = "";
                        jyindex = 0;
                        

                        foreach (var trackitem in track["segments"].ToArray())
                        {
                            string trackID = trackitem["material_id"].ToString();
                            // A segment is matched to the first text whose ID starts with its
                            // material_id; segments with no match add no cue and do not advance
                            // the counter.
                            JyText oldjt = JyTexts.Find(c => c.ID.StartsWith(trackID));

                            if (oldjt == null) {  continue; }

                            // Start and duration are read as numbers; the end time is start plus
                            // duration.
                            double st = double.Parse(trackitem["target_timerange"]["start"].ToString());
                            double et = st + double.Parse(trackitem["target_timerange"]["duration"].ToString());
                            // The cue counter starts again for each track, since each track is
                            // its own file. Only a track's first cue skips the leading line break.
                            jyindex++;


                            // An SRT cue is the counter line, then "start-->end", then the text,
                            // with each cue after the first joined by a line break. The TXT form
                            // joins only the texts.
                            if (coutformat.ToLower() == "srt")
                                str1 = (jyindex == 1 ? "" : str1 + "\r\n") + jyindex.ToString() + "\r\n" + getSrtTimeText(st, jyos) + "-->" + getSrtTimeText(et, jyos) + "\r\n" + oldjt.Text;
                            else
                                str1 = (jyindex == 1 ? "" : str1 + "\r\n") + oldjt.Text;

                        }
                        // A track whose segments matched no text adds nothing, so output numbering
                        // counts only tracks that have text.
                        if(!string.IsNullOrEmpty(str1))
                            mlist.Add(str1);
                    }

                }



            }
            catch
            {
                // Any exception, such as a missing key or a number that does not parse, lands
                // here; clearing drops tracks already collected so that no partial export is
                // written.
                MessageBox.Show("文件选择错误\r\n或文件格式错误");
                mlist.Clear();
            }
            return mlist;


        }
        /// <summary>
        /// Turns a time into "hh:mm:ss,mmm". With mos not empty, the time is first divided by 1000;
        /// otherwise it is taken as milliseconds. Example: 3723456000 with mos set gives 3723456,
        /// so ms = 456; 3723 leaves s = 3; 62 leaves mm = 2; hh = 1; the result is "01:02:03,456".
        /// </summary>
        private string  getSrtTimeText(double time,string mos)
        {
          
         

            if (!string.IsNullOrEmpty(mos))
            {
                time = Math.Floor(time / 1000);

            }
                
            
            int ms = (int)time % 1000;
            time = Math.Floor(time / 1000);
            int second = (int)time % 60;
            time = Math.Floor(time / 60);
            int mm = (int)time % 60;
            time = Math.Floor(time / 60);

            int hh = (int)time;
            string h = hh.ToString("D2");
            string m = mm.ToString("D2");
            string s = second.ToString("D2");
            string _ms = ms.ToString("D3");

            return h + ":" + m + ":" + s + "," + _ms;


        }
    /// <summary>
    /// A right click builds a new menu each time, disposing the last one, and ticks the entries
    /// that match the current settings. Every press also records the cursor offset used for
    /// dragging and the form's position, which tells a click from the end of a drag.
    /// </summary>
    private void button转换_MouseDown(object sender, MouseEventArgs e)
        {
            

            // Items added as "-" become separators, so only the named entries below are cast to
            // ToolStripMenuItem.
            if (e.Button == MouseButtons.Right)
            {
                if (cmsb != null) cmsb.Dispose();
                cmsb = new ContextMenuStrip();
                cmsb.ItemClicked += new ToolStripItemClickedEventHandler(cmsb_ItemClicked);
                
                cmsb.Items.Add("自动匹配字幕路径");
                cmsb.Items.Add("-");
                cmsb.Items.Add("导出文本");
                cmsb.Items.Add("-");
                cmsb.Items.Add("导出SRT");
                cmsb.Items.Add("-");
                cmsb.Items.Add("关于我们");
                cmsb.Items.Add("-");
                cmsb.Items.Add("退出");
                // Check marks are set after Show on the same strip; none of the entries starts
                // checked.
                cmsb.Show(Control.MousePosition.X, Control.MousePosition.Y);

                foreach (ToolStripItem v in cmsb.Items)
                {
                    
                    switch (v.Text)
                    {
                        case "自动匹配字幕路径":
                            ToolStripMenuItem m1 = (ToolStripMenuItem)v;
                            if (autosearchpath == "1") m1.Checked = true;
                            break;
                            

                        case "导出文本":

                            ToolStripMenuItem m2 = (ToolStripMenuItem)v;
                            if (outformat.ToLower() == "txt") m2.Checked = true;
                            break;

                        case "导出SRT":
                            ToolStripMenuItem m3 = (ToolStripMenuItem)v;
                            if (outformat.ToLower() == "srt") m3.Checked = true;
                            break;
                        case "关于我们":

                            ToolStripMenuItem m4 = (ToolStripMenuItem)v;
                            m4.ToolTipText ="电话：010-5550123 \r\n网址：www.vendor.example \r\n剪映在线：jy.vendor.example ";
                            

                            break;
                    }

                }
            }
            else
            {

            }

            // Recorded for every button, right included, so a right press followed by a click
            // still counts as a click.
            form_offset = new Point(this.Left, this.Top);
            mouse_offset = new Point(e.X, e.Y);

        }

        /// <summary>
        /// Acts on the entry that is highlighted when the click arrives, found by its text;
        /// separators never match a case.
        /// </summary>
        private void cmsb_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip cSender = (ContextMenuStrip)sender;
            Boolean formatchanged = false;
          
            foreach (ToolStripItem v in cSender.Items)
            {


                if (v.Selected)
                {
                    switch (v.ToString())
                    {
                        case "自动匹配字幕路径":

                            ToolStripMenuItem m1 = (ToolStripMenuItem)v;
                           // Switches between "1" and "0" and saves it at once, so the choice
                           // holds on the next start.
                           autosearchpath= autosearchpath == "1" ? "0" : "1";
                            m1.Checked= autosearchpath == "1";
                            update_jyjsonkey("autoSearchPath", jyjsonsetfile, autosearchpath);
                            break;

                        case "导出文本":

                            // Other entries are not unchecked here; the menu is rebuilt with fresh
                            // marks on the next right click.
                            ToolStripMenuItem m2 = (ToolStripMenuItem)v;
                            m2.Checked = true;
                            outformat = "TXT";
                            formatchanged = true;
                         
                            break;

                        case "导出SRT":
                            ToolStripMenuItem m3 = (ToolStripMenuItem)v;
                            m3.Checked = true;
                            outformat = "SRT";
                            formatchanged = true;
                            
                            break;
                        case "关于我们":

                            // Starts a browser process on a fixed web address.
                            Process.Start("iexplore.exe", "http://www.vendor.example");

                            break;
                        case "退出":

                            this.Close();

                            break;
                    }


                }
            }



            // The menu is closed before the export starts, since the export opens dialogs; the new
            // format is saved first and then used by the export.
            if (formatchanged)
            {
                cSender.Close();
                update_jyjsonkey("outFormat", jyjsonsetfile, outformat);
                jyjson2srtext();

            }
            
        }

        /// <summary>
        /// Builds an XML settings document named jyjson.xml in the working directory, with a JySet
        /// root and one autofetchpath element whose children hold default values.
        /// </summary>
        private void create_jyxmlfile()
        {
            XmlDocument docConfig = new XmlDocument();

            XmlDeclaration xmldecl;
            xmldecl = docConfig.CreateXmlDeclaration("1.0", "UTF-8", null);
            docConfig.AppendChild(xmldecl);

            XmlElement newElement = docConfig.CreateElement("", "JySet", "");
            docConfig.AppendChild(newElement);



            XmlNode nodeRoot = docConfig.SelectSingleNode("JySet");
            XmlElement newElementautofetch = docConfig.CreateElement("autofetchpath");
            newElementautofetch.SetAttribute("ifauto", "true");
            newElementautofetch.SetAttribute("path", @"C:\Users\当前用户\AppData\Local\JianyingPro\User Data\Projects\com.lveditor.draft\");

            XmlElement newElementF = docConfig.CreateElement("defaultFormat");
            newElementF.InnerText = "Txt";
            newElementautofetch.AppendChild(newElementF);
            XmlElement newElementpath = docConfig.CreateElement("defaultPath");
            newElementpath.InnerText = @"\User Data\Projects\com.lveditor.draft\";
            newElementautofetch.AppendChild(newElementpath);

            XmlElement newElementjson = docConfig.CreateElement("defaultJsonFilename");
            newElementjson.InnerText = "draft_content.json";
            newElementautofetch.AppendChild(newElementjson);

            XmlElement newElementname = docConfig.CreateElement("jianyingname");
            newElementname.InnerText = "jianyingpro";
            newElementautofetch.AppendChild(newElementname);

            XmlElement newElementkey = docConfig.CreateElement("jianyingkey");
            newElementkey.InnerText = "jianying";
            newElementautofetch.AppendChild(newElementkey);




            nodeRoot.AppendChild(newElementautofetch);
            docConfig.Save("jyjson.xml");
        }


        /// <summary>
        /// FileMode.OpenOrCreate does not empty an existing file; the constructor calls this only
        /// when the file does not exist.
        /// </summary>
        private void writeJsonFile(string path, string jsonContents)
        {
            using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {

                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.WriteLine(jsonContents);
                }
            }


        }

        /// <summary>
        /// While the left button is held, moves the form so the cursor keeps its press offset; a
        /// cursor at screen (500, 600) with an offset of (30, 40) puts the form at (470, 560).
        /// </summary>
        private void button转换_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Top = Control.MousePosition.Y - mouse_offset.Y;
                this.Left = Control.MousePosition.X - mouse_offset.X;
            }
        }
        /// <summary>
        /// Returns the whole file as UTF-8 text; a missing file is created empty, and "" is
        /// returned.
        /// </summary>
        private string GetJsonFile(string filepath)
        {
            string jsonStr = string.Empty;
            using (FileStream fs = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                {
                    jsonStr = sr.ReadToEnd();
                }

            }

            return jsonStr;
        }  

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JyWord));
            this.button转换 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button转换
            // 
            this.button转换.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button转换.FlatAppearance.BorderSize = 0;
            this.button转换.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button转换.Font = new System.Drawing.Font("宋体", 12F);
            this.button转换.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button转换.Image = ((System.Drawing.Image)(resources.GetObject("button转换.Image")));
            this.button转换.Location = new System.Drawing.Point(1, 2);
            this.button转换.Margin = new System.Windows.Forms.Padding(4);
            this.button转换.Name = "button转换";
            this.button转换.Size = new System.Drawing.Size(80, 80);
            this.button转换.TabIndex = 64;
            this.toolTip1.SetToolTip(this.button转换, "字幕转SRT、TXT文件");
            this.button转换.UseVisualStyleBackColor = false;
            this.button转换.Click += new System.EventHandler(this.button转换_Click);
            this.button转换.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button转换_MouseDown);
            this.button转换.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button转换_MouseMove);
            // 
            // JyWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(100, 88);
            this.ControlBox = false;
            this.Controls.Add(this.button转换);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JyWord";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "JyWord";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
