/*
 * Runs a configuration window for a device polled over Modbus RTU through ClassModBusRTU.
 * SendTimer drives a request state machine held in cntr_send: on each tick Process_Answer handles
 * the reply to the request sent on the previous tick, then Ask prepares and sends the next one.
 * After a restart the states run device word, name, configuration, serial number, one
 * configuration read (F3), then repeated measurement reads (F4); SelNextAsk moves on only when a
 * processor marks the reply as useful through F_nextAsk. Saving copies the controls into the *_n
 * fields, writes one register per accepted echo while cntr_F6 steps through the SAVE_* steps, and
 * then reads the configuration back. A search mode started from the FindDev window replaces the
 * normal cycle with WorkFind, which tries baud rates until a device with the given serial number
 * answers, and the port, speed and window positions are loaded from and saved to E856_1m.xml.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management; 
using System.Xml;
using System.IO;

namespace Configurator_E8_1m
{
    public partial class BasicForm : Form
    {

        //внешние типы 
        private const string REFRESH = "Refresh";
        /// <summary>
        /// REFRESH above is the text of the last item in the COM port menu, and ClickComPort tells
        /// that item apart by its text; USB is the substring isItUsbCom looks for in the Plug and
        /// Play device name.
        /// </summary>
        private const string USB     = "USB";

        /// <summary>
        /// Values of cntr_send: each one selects the request Ask builds and the processor
        /// Process_Answer calls for the reply. DEV_FIND_BY_SN instead makes SendTimer_Tick hand
        /// every tick to WorkFind.
        /// </summary>
        private const int ASK_DEV_WORD = 0;
        private const int ASK_DEV_F3   = 1;
        private const int ASK_DEV_F4   = 2;
        private const int SET_BRIGHT   = 4;
        private const int ASK_F6       = 6;
        private const int ASK_NAME     = 7;
        private const int ASK_SER_NUM  = 8;
        private const int ASK_CONF     = 9;
        private const int DEV_FIND_BY_SN = 10;
        private const int SEND_SIM = 11;

        /// <summary>
        /// Analog output type codes as stored in device register 0x5F; each code is also the index
        /// of its text in AnTypesAll. AN_UNIV is not a type but the cfgAn value from the
        /// configuration reply that means the type is selectable, so the combo gets a whole list
        /// instead of one fixed entry.
        /// </summary>
        private const int AN_OUT_NO = 0;
        private const int AN_OUT_0_5 = 1;
        private const int AN_OUT_4_20 = 2;
        private const int AN_OUT_4_12_20 = 3;
        private const int AN_OUT_0_25_5 = 4;
        private const int AN_OUT_5_0_5 = 5;
        private const int AN_OUT_0_20 = 6;
        private const int AN_OUT_0_10_20 = 7;
        private const int AN_OUT_0_5V = 8;
        private const int AN_OUT_0_10V = 9;
        private const int AN_OUT_5_5V = 10;
        private const int AN_OUT_10_10V = 11;
        private const int AN_UNIV = 12;

        /// <summary>
        /// Values of cfgIn that mark a device with a switchable input range, one per device type;
        /// only for these is the range register at 0x63 read and written. IN56_MULT_MA and
        /// IN57_MULT_V both equal 8, and they never clash because each is compared only under its
        /// own TypeDev.
        /// </summary>
        private const int IN54_MULT_A = 1;
        private const int IN55_MULT_V = 3;
        private const int IN56_MULT_MA = 8;
        private const int IN56_MULT_MV = 9;
        private const int IN57_MULT_V = 8;

        /// <summary>
        /// Register counts for the configuration read from 0x50, where register k arrives at rc[3 +
        /// 2k]. 13 registers reach 0x5C, 19 reach the analog upper limit at 0x62, 20 add the range
        /// register 0x63 and 21 add the output limit at 0x64. ProcessConf picks one from the device
        /// type, range support, firmware version and whether the name request failed.
        /// </summary>
        private const int LEN_56_F3_NO_NAME = 13;
        private const int LEN_56_F3_VERS_DOWN9 = 19;
        private const int LEN_56_F3_VERS10_11 = 20;
        private const int LEN_56_F3_VERS12 = 21;
        private const int LEN_54_F3_NO_NAME = 13;
        private const int LEN_54_F3_VERS_DOWN9 = 19;
        private const int LEN_54_F3_VERS10 = 20;
        private const int LEN_54_F3_VERS12 = 21;

        /// <summary>
        /// Steps of the write sequence counted by cntr_F6. Ask_F6 maps each step to one register,
        /// and Process_F6 moves to the next step on each accepted echo, so this order is the order
        /// of writing; lastNumSave marks the final step for the connected device.
        /// </summary>
        private const int SAVE_BRIGHT = 0;
        private const int SAVE_NOM = 1;
        private const int SAVE_POINT = 2;
        private const int SAVE_SPEED = 3;
        private const int SAVE_DEV_NUM = 4;
        private const int SAVE_TIP_AN = 5;
        private const int SAVE_AN_DOWN = 6;
        private const int SAVE_AN_UP = 7;
        private const int SAVE_NUM_RANGE = 8;
        private const int SAVE_TIP_IN = 9;
        private const int SAVE_LIM_AN = 10;
   

        /// <summary>
        /// Byte count filled in by GetReceivedData for the latest reply.
        /// </summary>
        private int numReceive;

        /// <summary>
        /// Current request state, one of the ASK_* values; it starts at the device word so every
        /// connection begins with full identification.
        /// </summary>
        private int cntr_send = ASK_DEV_WORD;
        /// <summary>
        /// State that SEND_SIM returns to once the simulation write has been echoed.
        /// </summary>
        private int oldCntrSend = 0;
        /// <summary>
        /// Consecutive ticks without a reply. Process_DevWord, Process_F3, Process_F4 and the write
        /// processors reset it, and Process_Answer restarts identification once it passes 4, that
        /// is on the fifth miss in a row.
        /// </summary>
        private int cntrNoAnsw = 0;
        /// <summary>
        /// Current step of the write sequence. The value 0 also means no write is running, which
        /// the SetNomComboBox handlers check before they start another one.
        /// </summary>
        private int cntr_F6 = 0;
        //конфигурация
        private int cfgRs;
        /// <summary>
        /// Together with cfgRs above, these hold the four nibbles of the configuration reply: cfgRs
        /// and cfgInd come from the high and low halves of rs[4], cfgIn and cfgAn from rs[5]. For
        /// example rs[5] = 0x8C gives cfgIn 8 and cfgAn 12.
        /// </summary>
        private int cfgInd;
        private int cfgIn;
        private int cfgAn;

        // название получ комплексов
        private int TypeDev;
        /// <summary>
        /// TypeDev above is byte rs[3] of the configuration reply, and 54, 55, 56 and 57 are
        /// handled. versionDev is the two-digit number after "v." in the device name, or 0 when the
        /// name has none; versions above 11 add the output limit register.
        /// </summary>
        private int versionDev;

        /// <summary>
        /// Address of the device, copied from NumDevComboBox in Ask before each request;
        /// Process_Answer ignores replies whose first byte differs from it.
        /// </summary>
        private byte NumDev_c;
        /// <summary>
        /// Owns the serial port, frames the requests and collects the replies; all traffic in this
        /// form goes through this one instance.
        /// </summary>
        private ClassModBusRTU ModBus = new ClassModBusRTU();	
        /// <summary>
        /// Log window: ShowSendData and ShowAnswer append each request and reply in hex, and its
        /// position is saved along with the form's.
        /// </summary>
        private Debug Debug_Window = new Debug();

        /// <summary>
        /// Current port speed. It is loaded from the XML file, changed from the baud menu and
        /// changed for a while by the device search, which restores it on failure.
        /// </summary>
        private int BaudRate = 9600;

        /// <summary>
        /// Configuration values as last read by Process_F3, in the device's raw units.
        /// </summary>
        private short Nom;
        private short Point;
        private short SPEED;
        private short DevNum;
        private short TipIn;
        private short TipAn;

        private short AnDown;
        private short AnUp;
        private short NumRange;
        private short LimAnOut;

        /// <summary>
        /// Values to be written, copied from the controls by GetDataF6 before a write sequence
        /// starts, so edits made while the sequence runs do not change what is sent.
        /// </summary>
        private short Nom_n;
        private short Point_n;
        private short SPEED_n;
        private short DevNum_n;
        private short TipIn_n;
        private short TipAn_n;

        private short AnDown_n;
        private short AnUp_n;
        private short NumRange_n;
        private short LimAnOut_n;

        /// <summary>
        /// Measured value as a signed 16-bit register, used when the units checkbox is on.
        /// </summary>
        private int InSignal;

        private byte[] send = new byte[8];
        /// <summary>
        /// Receive buffer passed by reference to GetReceivedData. Processors index it directly as a
        /// Modbus reply: address, function, byte count, then data from index 3.
        /// </summary>
        private byte[] receive = new byte[98];//================
        /// <summary>
        /// Written back to the XML file unchanged; it starts as "1.0" and is replaced by whatever
        /// the file's Version attribute holds.
        /// </summary>
        String vers = "1.0";
        String NameComPort = "";
        /// <summary>
        /// Final step of the write sequence; ProcessConf narrows it to the registers the connected
        /// device has.
        /// </summary>
        int lastNumSave = SAVE_LIM_AN;
        /// <summary>
        /// Brightness read from the device, clamped to the track bar's 1..31; BRIGHT_n is the value
        /// to write.
        /// </summary>
        private short BRIGHT = 1;
        private short BRIGHT_n = 1;
        /// <summary>
        /// Number of registers Ask_F3 requests; in the normal cycle ProcessConf replaces this
        /// default before the first configuration read.
        /// </summary>
        private short lenAskF3 = 20;

        /// <summary>
        /// Set from bit value 8 of the device word.
        /// </summary>
        private bool F_isRelay=false;
        /// <summary>
        /// Set from bit value 2 of the device word; when false, Process_F3 clears the analog output
        /// combo instead of showing the type it read.
        /// </summary>
        private bool F_isAnOut = false;
        /// <summary>
        /// True when cfgAn is AN_UNIV, so the output type is chosen from a list.
        /// </summary>
        private bool F_isUniAnOut = false;
        /// <summary>
        /// Makes a brightness write need two accepted echoes before SelNextAsk leaves SET_BRIGHT:
        /// the first echo only sets this flag.
        /// </summary>
        private bool F_send_Bright = false;
        /// <summary>
        /// Re-entry guard. ClickComPort sets Checked on the other COM items, which raises their
        /// CheckedChanged and calls ClickComPort again; while this is true, those nested calls do
        /// nothing.
        /// </summary>
        private bool F_clickPort = false;
        /// <summary>
        /// Set when the name request ends in exception code 2 or 3. It keeps lenAskF3 at the short
        /// length, and SendTimer stays at 330 ms until a later name reply arrives.
        /// </summary>
        private bool F_noName = false;

        /// <summary>
        /// Result of the last WMI query made by isItUsbCom.
        /// </summary>
        private ManagementObjectCollection mbsList;

        /// <summary>
        /// Full list of type 56 ranges. The range register holds a 1-based index into this list, so
        /// "0-60mV" is 5 whichever sub-list the combo shows.
        /// </summary>
        string[] inArrRange56 = { "0-5mA", "4-20mA", "0-20mA", "±5mA", "0-60mV", "±60mV", "0-75mV", "±75mV", "0-150mV", "±150mV" };
        /// <summary>
        /// Sub-lists the combo shows when cfgIn selects the current or the voltage group; their
        /// texts are matched back to the full list by getSelIndex and getNumRange.
        /// </summary>
        string[] inArrRange56mA = { "0-5mA", "4-20mA", "0-20mA", "±5mA" };
        string[] inArrRange56mV = {  "0-60mV", "±60mV", "0-75mV", "±75mV", "0-150mV", "±150mV" };
        /// <summary>
        /// Type 57 ranges; here the register value minus 1 is used directly as the combo index.
        /// </summary>
        string[] inArrRange57 = { "0-60V", "0-100V", "0-150V", "0-250V", "0-500V" };
        /// <summary>
        /// Type 54 and 55 ranges, indexed the same way by the register value minus 1.
        /// </summary>
        string[] inArrRange54 = { "0-0.5A", "0-1A", "0-2.5A", "0-5A" };
        string[] inArrRange55 = { "0-125V", "0-250V", "0-500V", "75-125V", "150-250V" };
        
        /// <summary>
        /// Choices for SetNomComboBox. SetNomPoints recognises each text and fills in the nominal,
        /// comma position, input type and range; type 57 entries carry the ± sign and pick the same
        /// range index as the matching unipolar text, with the other input type.
        /// </summary>
        string[] setNomArr56 = { "0-20mA", "±5mA", "±60mV", "±75mV", "±150mV" };
        string[] setNomArr56mA = { "0-20mA", "±5mA" };
        string[] setNomArr56mV = { "±60mV", "±75mV", "±150mV" };
        string[] setNomArr57 = { "±60V", "±100V", "±150V", "±250V", "±500V" };
        string[] setNomArr54 = { "0-0.5A", "0-1A", "0-2.5A", "0-5A" };
        string[] setNomArr55 = { "0-125V", "0-250V", "0-500V", "75-125V", "150-250V" };

        /// <summary>
        /// Set by a processor when the reply it handled lets the state machine move on. It is
        /// cleared at the start of each Process_Answer, so a missing or rejected reply repeats the
        /// same request.
        /// </summary>
        private bool F_nextAsk = false;
    
        /// <summary>
        /// Search window; its StartFind event switches this form into search mode.
        /// </summary>
        private FindDev findDev = new FindDev();
        /// <summary>
        /// True when the device has a switchable range; when it is false, Process_F6 skips the
        /// range and input type steps.
        /// </summary>
        private bool F_isInMultiRange = false;
        /// <summary>
        /// Output type list for the universal output of types 56 and 57, in the same order as codes
        /// 0..7, so each index matches AnTypesAll.
        /// </summary>
        private string[] AnTypes56_57 = { "выкл.", "0-5мА", "4-20мА", "4-12-20мА", "0-2.5-5мА", "±5мА", "0-20мА", "0-10-20мА" };
        /// <summary>
        /// In this shorter list index 3 is "0-20мА" while code 3 is another type, so the code is
        /// always taken from the text through GetCodAnalogOut and never from the selected index.
        /// </summary>
        private string[] AnTypes54_55 = { "выкл.", "0-5мА", "4-20мА", "0-20мА" };
        /// <summary>
        /// Text for every output code 0..11; it is indexed by code when displaying and searched by
        /// text when writing.
        /// </summary>
        private string[] AnTypesAll = { "выкл.", "0-5мА", "4-20мА", "4-12-20мА", "0-2.5-5мА", "±5мА", "0-20мА", "0-10-20мА", "0-5В", "0-10В", "±5В", "±10В" };
        
        /// <summary>
        /// Output limit choices; the selected index is the value written to register 0x64.
        /// </summary>
        private string[] LimAnOutArr = { "нет","снизу и сверху", "только снизу", "только cверху"};

        /// <summary>
        /// Raised by Process_F3 while it fills the controls, so the TextChanged handlers of the
        /// range and output combos do not treat those updates as user edits.
        /// </summary>
        private bool F_changeFromRs = false;
        
        //cod analog out==================
        private Int16 GetCodAnalogOut(string txt)
        {
            // Linear search of AnTypesAll by exact text, where the index is the code. Text not in
            // the list, including an empty combo, gives 0, which is AN_OUT_NO; for example
            // "4-20мА" gives 2.
            for(Int16 i=0;i<AnTypesAll.Length;i++)
            {
                if(txt.Equals(AnTypesAll[i]))
                {
                    return i;
                }
            }
            return 0;
        }
        //=================================

        //досылать симуляцию
        private void SimTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps an optional leading minus and the digits among the first five characters; see
            // ChangeTextBox_ZnakLen.
            TextBox tB = (TextBox)sender;
            ChangeTextBox_ZnakLen(tB, 5);
        }
        /// <summary>
        /// Last value accepted from SimTextBox, sent by Ask_SendSim to register 0x1000.
        /// </summary>
        private Int16 simInt16;
        private void SimTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tB = (TextBox)sender;
            // Only Enter commits the value; typing alone changes nothing on the device.
            if (e.KeyChar == '\r')
            {
                // A lone minus sign is read as zero; an empty box or a value outside Int16 sends
                // nothing.
                if (tB.Text == "-") tB.Text = "0";
                Int16 newSim;
                if (!Int16.TryParse(tB.Text, out newSim)) return;
                simInt16 = newSim;
                // The current state is kept so that SelNextAsk can return to it after the
                // simulation echo; a simulation still pending keeps the state it interrupted.
                if (cntr_send != SEND_SIM) oldCntrSend = cntr_send;
                cntr_send = SEND_SIM;
            }
        }
        //============================

        // отбработка изменения списка диапазонов========================
        private void NumRangeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Skipped while Process_F3 fills the combo. For a user change, the text is first
            // checked against the items, and SetNomPoints then fills in the nominal, comma
            // position and input type that belong to that range.
            if(!F_changeFromRs)
            {
                ComboBox_TextChanged(sender, e);
                SetNomPoints(NumRangeComboBox.Text);
            }
        }
        //===============================================================

        //=================================================
        private void SearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the search window, or hides it and returns focus to this form.
            if (!findDev.Visible)
            {
                 findDev.Show();
                 findDev.Activate();
            }
            else
            {
                findDev.Hide();
                this.Activate();
            }
        }

        /// <summary>
        /// Starts the device search. The current speed is saved so it can be restored on failure,
        /// and the zeroed counters make the next WorkFind call run its setup step.
        /// </summary>
        private void FindDev_Event_StartFind()
        {
            oldBaudRate = BaudRate;
            cntr_send = DEV_FIND_BY_SN;
            cntrWaitFind = 0;
            cntrFind = 0;
        }
        //=================================================

        public BasicForm()
        {
            InitializeComponent();
       
            // The combo starts with the full type 56 list because no configuration has been read
            // yet; ProcessConf replaces it.
            NumRangeComboBox.Items.Clear();
            NumRangeComboBox.Items.AddRange(inArrRange56);

            // Settings are loaded before the form is shown, so the saved Location takes effect,
            // since the designer sets StartPosition to Manual.
            GetParamFromFile();
            // The search window reports its start through this event.
            findDev.Event_StartFind += new FindDev.StartFind(FindDev_Event_StartFind);

            // The simulation and nominal selection controls start hidden.
            SimLabel.Visible = false;
            SimTextBox.Visible = false;
            SetNomComboBox.Visible = false;
        }
        //=================================================
        private void GetParamFromFile()
        {
            try
            {
                // Reads settings from E856_1m.xml in the current directory. A missing file lands
                // in the outer catch; a file that opens but fails to parse lands in the inner
                // catch, which also closes it. In both cases both windows fall back to a centred
                // start.
                FileStream fs = new FileStream("E856_1m.xml", FileMode.Open);
                XmlTextReader reader = new XmlTextReader(fs);

                // Whitespace is skipped and the DTD ignored, so MoveToContent lands on the root
                // element.
                reader.WhitespaceHandling = WhitespaceHandling.None;
                reader.DtdProcessing = DtdProcessing.Ignore;
                try
                {

                    reader.MoveToContent();
                    // Only a root element with exactly this name is read; any other root leaves
                    // the defaults in place.
                    if (reader.Name == "ParametersE856_1m")
                    {
                        vers = reader.GetAttribute("Version");
                        NameComPort = reader.GetAttribute("COMport");
                        // Convert.ToInt32 turns a missing attribute into 0 rather than failing,
                        // while a non-numeric value throws and reaches the inner catch.
                        BaudRate = Convert.ToInt32(reader.GetAttribute("BaudRate"));
                        Point p = new Point();
                        p.X = Convert.ToInt32(reader.GetAttribute("BaseWindowX"));
                        p.Y = Convert.ToInt32(reader.GetAttribute("BaseWindowY"));
                        // Assigning Location before the form is shown positions it, because
                        // StartPosition is Manual.
                        Location = p;

                        p.X = Convert.ToInt32(reader.GetAttribute("DebugWindowX"));
                        p.Y = Convert.ToInt32(reader.GetAttribute("DebugWindowY"));

                        Debug_Window.Location = p;
                        Size sz = new Size();
                        sz.Width = Convert.ToInt32(reader.GetAttribute("DebugSizeWidth"));
                        sz.Height = Convert.ToInt32(reader.GetAttribute("DebugSizeHeight"));
                    }

                    reader.Close();
                    fs.Close();
                }
                catch
                {
                    // Failure after the file opened: both windows are centred, and values assigned
                    // before the failure are kept.
                    StartPosition = FormStartPosition.CenterScreen;
                    Debug_Window.StartPosition = FormStartPosition.CenterScreen;
                    reader.Close();
                    fs.Close();
                }
            }
            catch
            {
                // The file could not be opened, as on a first run.
                StartPosition = FormStartPosition.CenterScreen;
                Debug_Window.StartPosition = FormStartPosition.CenterScreen;
            }
         }
        //=================================================

        private void BasicForm_Load(object sender, EventArgs e)
        {
            // Builds the port menu, then reopens the port saved in the file if a name was loaded;
            // the labels change only if opening succeeds.
            ShowExComPorts();
            Debug_Window.Hide();

            if ((NameComPort != "") && (ModBus.OpenComPort(NameComPort, BaudRate)))
            {
                ComLabel.Text = "COM порт: " + NameComPort;
                BaudLabel.Text = "Скорость: " + BaudRate;
            }
        }

        private void BasicForm_FormClosing(object sender, FormClosingEventArgs e)
        {


             // запись интерфеисных настроек и положения окон
            FileStream fs = new FileStream("E856_1m.xml", FileMode.Create);
            // Rewrites E856_1m.xml on every close with the attribute names GetParamFromFile reads,
            // so the next start restores the port, speed and window positions. FileMode.Create
            // replaces any earlier content.
            XmlTextWriter writer = new XmlTextWriter(fs, Encoding.Unicode);

            writer.Formatting = Formatting.Indented;

            //начало документа
            writer.WriteStartDocument();

            writer.WriteComment("ConfiguratorE856_1m");
            // This root element name must match the check in GetParamFromFile.
            writer.WriteStartElement("ParametersE856_1m");
            writer.WriteAttributeString("Version", vers);
            writer.WriteAttributeString("COMport", NameComPort);
            writer.WriteAttributeString("BaudRate", BaudRate.ToString());
            writer.WriteAttributeString("BaseWindowX", Location.X.ToString());
            writer.WriteAttributeString("BaseWindowY", Location.Y.ToString());
             
            writer.WriteAttributeString("DebugWindowX", Debug_Window.Location.X.ToString());
            writer.WriteAttributeString("DebugWindowY", Debug_Window.Location.Y.ToString());
            writer.WriteAttributeString("DebugSizeWidth", Debug_Window.Size.Width.ToString());
            writer.WriteAttributeString("DebugSizeHeight", Debug_Window.Size.Height.ToString());
            
            writer.WriteEndElement();

            // конец документа
            writer.WriteEndDocument();
            writer.Close();
            fs.Close();
        }
        //============================================


        private void ClickComPort(object sender, EventArgs e)
        {
            // Handles CheckedChanged of every item in the port menu, including the refresh item.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            
            // The refresh item rebuilds the list instead of opening a port; the dropdown is shown
            // again so it stays open.
            if (tsmi.Text == REFRESH)
            {
                ComToolStripMenuItem.ShowDropDown();
                ShowExComPorts();
                return;
            }
            // Checking one item and unchecking the rest raises CheckedChanged on those items,
            // which re-enters this method; the flag makes those nested calls do nothing.
            if (F_clickPort == false)
            {
                F_clickPort = true;
                foreach (ToolStripMenuItem item in ComToolStripMenuItem.DropDownItems)
                {
                    // Tags are boxed ints compared by reference, so only the item that raised the
                    // event matches.
                    if (item.Tag == tsmi.Tag)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                // NameComPort and the labels change only when the port opens, so a failed choice
                // leaves the previous name to be saved on close.
                if (ModBus.OpenComPort(tsmi.Text, BaudRate))
                {
                    NameComPort = tsmi.Text;
                    ComLabel.Text = "COM порт: " + NameComPort;
                    BaudLabel.Text = "Скорость: " + BaudRate;
                }
                F_clickPort = false;
            }
        }
        //============================================
        private List<string> listStrComPorts = new List<string>();
        private List<ClassModBusRTU> listUsbClassModBusRTU = new List<ClassModBusRTU>();

        /// <summary>
        /// True when any entry equals str exactly; an empty list gives false.
        /// </summary>
        private bool checkStrInList(string str, List<string> lst)
        {
            bool bl = false;
            foreach (string st in lst)
            {
                if (str == st) { bl = true; }
            }
            return bl;
        }

        /// <summary>
        /// Builds a number from the characters below 'A', which in a port name are its digits. For
        /// "COM12" the letters are skipped, and '1' and '2' give 12.
        /// </summary>
        public int GetPortsNumber(string s)
        {
            int r = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] < 'A')
                {
                    r *= 10;
                    r += s[i] - '0';
                }
            }
            return r;
        }
        /// <summary>
        /// Bubble sort in place by port number, returning the same array. Each pass shortens the
        /// inner range by one because the largest remaining name has moved to the end, and the
        /// result puts COM2 before COM10, which plain string order would not.
        /// </summary>
        public string[] Sort(string[] str)
        {
            string swap;
                int length = str.Length;
                int length_1 = length - 1;

                for (int i = 0; i < (length-1); i++)
                {
                    for (int j = 0; j < length_1; j++)
                    {
                        if (GetPortsNumber(str[j]) > GetPortsNumber(str[j + 1]))
                        {
                            swap = str[j + 1];
                            str[j + 1] = str[j];
                            str[j] = swap;
                        }
                    }
                    length_1--;
                } 
            return str;
        }
        /// <summary>
        /// Queries WMI for Plug and Play entities of one device class, leaving out the parallel
        /// port service, whose name contains the given name, and reports whether such a name
        /// contains USB. With several matches the last one examined decides; no match or a failed
        /// enumeration gives false.
        /// </summary>
        public bool isItUsbCom(string name)
        {
            bool result=false;
            // Backslashes and single quotes are escaped so the name can sit inside the quoted WQL
            // LIKE pattern.
            string safeName = (name ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity where ClassGuid = '{4d36e978-e325-11ce-bfc1-08002be10318}' and Service <> 'Parport' AND Name like '%" + safeName + "%'");
            mbsList = searcher.Get();
            try
            {
                foreach (ManagementObject mo in mbsList)
                {
                    object s = mo["Name"];
                    if (s != null)
                    {
                        if (s.ToString().IndexOf(USB) != -1) result = true;
                        else
                            result=false;
                    }
                }
            }
            catch
            {

            }
            return result;
        }

        /// <summary>
        /// Rebuilds the port menu from SerialPort.GetPortNames, sorted by number, with the refresh
        /// item last. Ports that were not in the previous list are drawn in red, so after a refresh
        /// a newly connected adapter stands out.
        /// </summary>
        private void ShowExComPorts()
        {
            // Tags start at 100 and increase with each item, giving every menu item its own tag
            // for the matching in ClickComPort.
            int tagN = 100;
            //опрос компьютера на доступность портов
            string[] strComp = SerialPort.GetPortNames();
            string[] strComp_sort = Sort(strComp);
            List<string> lstTemp = new List<string>();
            
            ComToolStripMenuItem.DropDownItems.Clear();
            lstTemp.Clear();
            // Copy of the previous port list, taken before listStrComPorts is rebuilt, for the red
            // marking below.
            lstTemp.AddRange(listStrComPorts);
            listStrComPorts.Clear();
            listUsbClassModBusRTU.Clear();
            foreach (string ss in strComp_sort)
            {
                int itDown = ss.IndexOf("COM");
                if (itDown != -1)
                {
                    // The text after "COM" must parse as an Int16, and names where it does not are
                    // skipped by the empty catch. The name is rebuilt from the number, so "COM03"
                    // would become "COM3".
                    string str = ss.Substring(itDown + 3, ss.Length - itDown - 3);
                    int portN = 0;
                    try
                    {
                        portN = Convert.ToInt16(str);
                        string cmN = "COM" + portN.ToString();
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Name = cmN + "ToolStripMenuItem";
                        tsmi.Text = cmN;
                        tsmi.CheckOnClick = true;
                        tsmi.Tag = tagN++;
                        // CheckedChanged, not Click, is wired, so ClickComPort runs both when an
                        // item is checked and when it is unchecked.
                        tsmi.CheckedChanged += new EventHandler(ClickComPort);
                        ComToolStripMenuItem.DropDownItems.Add(tsmi);
                        listStrComPorts.Add(cmN);
                    }
                    catch
                    {
                    }
                }
            }


            // The refresh item also uses CheckOnClick and CheckedChanged, so ClickComPort receives
            // it and tells it apart by its text.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = REFRESH;
            item.Name = "RefreshToolStripMenuItem";
            item.CheckOnClick = true;
            item.Tag = tagN++;
            item.CheckedChanged += new EventHandler(ClickComPort);
            ComToolStripMenuItem.DropDownItems.Add(item);

            // On the first build the previous list is empty, so nothing is marked.
            if (lstTemp.Count != 0)
            {
                foreach (ToolStripMenuItem it in ComToolStripMenuItem.DropDownItems)
                {
                    if ((!checkStrInList(it.Text, lstTemp)) && (it.Text!=REFRESH)) it.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Wired to Click of the nine baud items. The clicked item's text becomes BaudRate, all
        /// other items are unchecked, and the current port is reopened at the new speed; the labels
        /// change only if it opens.
        /// </summary>
        private void ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (F_clickPort == false)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

                F_clickPort = true;
                foreach (ToolStripMenuItem item in BaudToolStripMenuItem.DropDownItems)
                {
                    // Tags are compared by reference, as in ClickComPort.
                    if (item.Tag == tsmi.Tag)
                    {
                        item.Checked = true;
                        BaudRate = Convert.ToInt32(item.Text);
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                if (ModBus.OpenComPort(NameComPort, BaudRate))
                {
                    ComLabel.Text = "COM порт: " + NameComPort;
                    BaudLabel.Text = "Скорость: " + BaudRate;
                }
                F_clickPort = false;
            }
        }
        //============================================
        private void SendTimer_Tick(object sender, EventArgs e)
        {
            // Called every SendTimer interval: 110 ms, or 330 ms for a device without a name. In
            // search mode WorkFind handles both sending and receiving.
            if (cntr_send == DEV_FIND_BY_SN)
            {
                WorkFind();
            }
            else
            {
                // The reply to the previous tick's request is handled before the next request is
                // sent, so each request has one interval in which to be answered.
                Process_Answer();
                Ask();
            }
        }
        //============================================
        private void RenewResNomLabel(string str,int sI)
        {
            //определяем значение и выводим его в ResNomLabel
            if ((sI >= 0) && (sI <= 3))//sI=SelectedIndex
            {
                // Only comma positions 0..3 are handled; a cleared selection (-1) leaves the label
                // as it was.
                string s = "";
                bool fl = true;
                while (str.Length < 4) str = "0" + str;
                // Inserts a comma after the character at index sI of the zero-padded string. For
                // "2000" with sI 1 this gives "20,00"; for "500" with sI 0 it pads to "0500" and
                // gives "0,500".
                for (int i = 0; i < str.Length; i++)
                {
                    s += str[i];
                    if (i == sI) s += ",";
                }
                str = s;
                s = "";
                // Drops leading zeros up to the first other character, so "0,500" becomes ",500"
                // here and gets its zero back below. The string has at least four characters and
                // sI is at most 3, so a comma is always present and s is never empty.
                for (int i = 0; i < str.Length; i++)
                {
                    if (fl == true)
                    {
                        if (str[i] != '0')
                        {
                            fl = false;
                            s += str[i];
                        }
                    }
                    else
                    {
                        s += str[i];
                    }
                }
                if (s[0] == ',') s = "0" + s;
                ResNomLabel.Text = s;
            }
        }

        //============================================
        private void NomTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps only the digits among the first four characters, then redisplays the scaled
            // nominal next to the box.
            TextBox tB = (TextBox)sender;
            ChangeTextBox_Len(tB, 4);
            RenewResNomLabel(tB.Text, PointComboBox.SelectedIndex);
        }

        /// <summary>
        /// Resets the box to strDef when its text is not a number in the current culture or lies
        /// outside -150..150, and moves the caret to the end.
        /// </summary>
        private void checkAnTextBox(TextBox tB, string strDef)
        {
            double n;
            if ((!double.TryParse(tB.Text, out n)) || (n > 150) || n < -150)
            {
                tB.Text = strDef;
                tB.Select(tB.Text.Length, 0);
            }
        }
        
        /// <summary>
        /// Enter checks the lower analog limit; leaving the box does the same.
        /// </summary>
        private void AnDownTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TextBox tB = (TextBox)sender;
                checkAnTextBox(tB, "0,0");

            }
        }
        private void AnDownTextBox_Leave(object sender, EventArgs e)
        {
            TextBox tB = (TextBox)sender;
            checkAnTextBox(tB, "0,0");
        }
        //============================================
        private void SendNomPoints()
        {
            // Starts a write only when SetNomPoints recognised the chosen text and filled in the
            // controls.
            if(SetNomPoints(SetNomComboBox.Text)==true)
            {
                saveNewData();
            
            }
        }
        //=====================================================================
        private bool SetNomPoints(string strRange)
        {
            // Maps a range text to the nominal, comma position, input type index and range index
            // for the connected TypeDev. It returns false and changes nothing when no case
            // matches. The NumRangeComboBox indices refer to the list ProcessConf loaded, so for
            // type 56 they are positions in the current or voltage sub-list.
            bool F = false;
            if (TypeDev == 56)
            {
                    if (strRange == "0-5mA")
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == "4-20mA")
                    {
                        // Nominal 2000 with comma index 1 is shown as "20,00", and index 1 is
                        // "4-20mA" in the current sub-list.
                        NomTextBox.Text = "2000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == "0-20mA")
                    {
                        NomTextBox.Text = "2000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == "±5mA")
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
                    else if (strRange == "0-60mV")
                    {
                        NomTextBox.Text = "6000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == "±60mV")
                    {
                        NomTextBox.Text = "6000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == "0-75mV")
                    {
                        NomTextBox.Text = "7500";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == "±75mV")
                    {
                        NomTextBox.Text = "7500";
                        PointComboBox.SelectedIndex =1;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
                    else if (strRange == "0-150mV")
                    {
                        NomTextBox.Text = "1500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 4;
                        F = true;
                    }
                    else if (strRange == "±150mV")
                    {
                        NomTextBox.Text = "1500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 5;
                        F = true;
                    }
            }
            else if (TypeDev == 57)
            {
                    // For type 57 the unipolar text and the ± text of one voltage pick the same
                    // range index; they differ only in the input type index, 0 or 1.
                    if (strRange == "0-60V")
                    {
                        NomTextBox.Text = "6000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == "0-100V")
                    {
                        NomTextBox.Text = "1000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == "0-150V")
                    {
                        NomTextBox.Text = "1500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == "0-250V")
                    {
                        NomTextBox.Text = "2500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
                    else if (strRange == "0-500V")
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 0;
                        NumRangeComboBox.SelectedIndex = 4;
                        F = true;
                    }
                   else if (strRange == "±60V")
                    {
                        NomTextBox.Text = "6000";
                        PointComboBox.SelectedIndex = 1;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == "±100V")
                    {
                        NomTextBox.Text = "1000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == "±150V")
                    {
                        NomTextBox.Text = "1500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == "±250V")
                    {
                        NomTextBox.Text = "2500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
                    else if (strRange == "±500V")
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 4;
                        F = true;
                    }
            }
            else if (TypeDev == 55)
            {
                    // Types 55 and 54 compare with their range arrays by position, and set input
                    // type index 1 even though that combo is hidden for them.
                    if (strRange == inArrRange55[0])
                    {
                        NomTextBox.Text = "1000";
                        PointComboBox.SelectedIndex =2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == inArrRange55[1])
                    {
                        NomTextBox.Text = "2500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == inArrRange55[2])
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == inArrRange55[3])
                    {
                        NomTextBox.Text = "1000";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
                    else if (strRange == inArrRange55[4])
                    {
                        NomTextBox.Text = "2500";
                        PointComboBox.SelectedIndex = 2;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 4;
                        F = true;
                    }
            }
            else if (TypeDev == 54)
            {
                    // Type 54 uses comma index 0, so nominal 500 is shown as "0,500".
                    if (strRange == inArrRange54[0])
                    {
                        NomTextBox.Text = "500";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 0;
                        F = true;
                    }
                    else if (strRange == inArrRange54[1])
                    {
                        NomTextBox.Text = "1000";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 1;
                        F = true;
                    }
                    else if (strRange == inArrRange54[2])
                    {
                        NomTextBox.Text = "2500";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 2;
                        F = true;
                    }
                    else if (strRange == inArrRange54[3])
                    {
                        NomTextBox.Text = "5000";
                        PointComboBox.SelectedIndex = 0;
                        TypeInComboBox.SelectedIndex = 1;
                        NumRangeComboBox.SelectedIndex = 3;
                        F = true;
                    }
            }
            return F;
        }
        //================================================================
       
        //изменеие конфигурации==========================
        private void SetNomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection made while a write is running (cntr_F6 not 0) is ignored.
            if (cntr_F6 == 0) SendNomPoints();
        }
        private void SetNomComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the same check as a selection change.
            if (e.KeyChar == '\r') if (cntr_F6 == 0) SendNomPoints();
        }
        //================================================
        private void FindDevToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the search window, or hides it and returns focus to this form.
            if (!findDev.Visible)
            {
                findDev.Show();
                findDev.Activate();
            }
            else
            {
                findDev.Hide();
                this.Activate();
            }
        }
        
        //=============================================================
        private void AnUpTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The upper analog limit falls back to 100,0 on invalid input.
            if (e.KeyChar == '\r')
            {
                TextBox tB = (TextBox)sender;
                checkAnTextBox(tB, "100,0");
            }
        }

        private void AnUpTextBox_Leave(object sender, EventArgs e)
        {
            TextBox tB = (TextBox)sender;
            checkAnTextBox(tB, "100,0");
        }
        //=========================================================
        private void PointComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the comma position changes, the nominal is redisplayed with the new scaling.
            RenewResNomLabel(NomTextBox.Text, PointComboBox.SelectedIndex);
        }
        //=========================================================


        private void ShowAnswer()
        {
            string str;
            string tmp = "";
            // Appends the whole receive buffer, all 98 bytes, in hex to the log, after the request
            // line that ShowSendData wrote.
            for (int i = 0; i < receive.Length; i++)
            {
                tmp = tmp + receive[i].ToString("X2") + ' ';
            }
            str = "Ответ : " + tmp;
            Debug_Window.richTextBox1.AppendText(str);
        }

//============================================
        private void ClearWindow_F3()
        {
            // Clears the configuration controls after repeated silence, where -1 removes the
            // selection. The track bar keeps the last brightness read because it cannot be empty.
            BrightTrackBar.Value = BRIGHT;
            TypeInComboBox.SelectedIndex = -1;
            AnOutComboBox.SelectedIndex = -1;
            BaudComboBox.SelectedIndex = -1;
            NumRangeComboBox.SelectedIndex = -1;
            AnDownTextBox.Text = "";
            AnUpTextBox.Text = "";
            NomTextBox.Text = "";
            PointComboBox.SelectedIndex = -1;
            LimAnOutComboBox.SelectedIndex = -1;
        }
        //============================================
        private void AnOutComboBox_TextChanged(object sender, EventArgs e)
        {

            // Skipped while Process_F3 fills the combo. A user choice is checked against the
            // items, and its code is stored both as the read value and as the value to write.
            if (F_changeFromRs == false)
            {
                ComboBox_TextChanged(sender, e);
                TipAn_n = GetCodAnalogOut(AnOutComboBox.Text);
                TipAn = TipAn_n;
            }
        }
        //============================================
        private void ClearWindow_F4()
        {
            // Measurement and identity are blanked, and the error label reports that no answer
            // came.
            InputLabel.Text = "";
            VersionLabel.Text = "";
            SerNumLabel.Text = "";
            ErrorLabel.Text = "Нет ответа";
        }
        //============================================
        private void Process_DevWord(byte[] rc)
        {
            // Reply to the read of input register 0, where rc[3] is the high byte. Bit value 2
            // tells whether an analog output is fitted and bit value 8 whether a relay is; rc[3] =
            // 0x0A sets both.
            F_nextAsk = true;
            if ((rc[3] & 2) > 0) F_isAnOut = true; else F_isAnOut = false;
            if ((rc[3] & 8) > 0) F_isRelay = true; else F_isRelay = false;
            cntrNoAnsw = 0;
        }
        //============================================
        private void ProcessNameVers(byte[] rs)
        {
            string s,st;
            F_nextAsk = true;
            // Decodes the reply with code page 20866 (KOI8-R), so Cyrillic in the name displays
            // correctly.
            string str = Encoding.GetEncoding(20866).GetString(rs);
            s = "";
            // Bytes 3..18 are the 16 data bytes of the 8 registers that Ask_Name requests.
            for(int i=3;i<19;i++)
            {
                s = s+str[i];
            }
            VersionLabel.Text = s;
            // The version is the two characters after "v.", so a name containing "v.12" gives 12;
            // a name without "v." counts as version 0.
            if(s.IndexOf("v.")!=-1)
            {
                st = s.Substring(s.IndexOf("v.") + 2, 2);
                versionDev = Convert.ToInt32(st);
            }
            else
            {
                versionDev=0;
            }
            // A name reply means the device has a name register, so the normal interval and the
            // longer configuration read apply again.
            F_noName = false;
            SendTimer.Interval = 110;
        }
        //============================================
        private void ProcessConf(byte[] rs)
        {
            F_nextAsk = true;
            // Reply to the configuration request: byte 3 is the device type and bytes 4 and 5 hold
            // the nibbles. The lists are cleared and refilled for the type, and lenAskF3,
            // lastNumSave and control visibility are chosen for it. In the normal cycle this runs
            // after the name request, so versionDev is already known here.
            TypeDev = rs[3];
            cfgRs = (rs[4] & 0xF0) >> 4;
            cfgInd = rs[4] & 0x0F;
            cfgIn = (rs[5] & 0xF0) >> 4;
            cfgAn = rs[5] & 0x0F;
            AnOutComboBox.Items.Clear();
            NumRangeComboBox.Items.Clear();
            SetNomComboBox.Items.Clear();
            LimAnOutComboBox.Items.Clear();
            LimAnOutComboBox.Items.AddRange(LimAnOutArr);
            switch (TypeDev)
            {
                case 54:// сигнал тока
                    // The short length stays when the name request failed (F_noName); otherwise
                    // each branch picks a longer read.
                    lenAskF3 = LEN_54_F3_NO_NAME;
                    LimAnOutComboBox.Visible = false;
                    SetNomComboBox.Items.AddRange(setNomArr54);
                    TypeInLabel.Visible = false;
                    TypeInComboBox.Visible = false;
                    // With a switchable range, the read includes the range register and the write
                    // sequence ends with the range step; without one, both end at the analog upper
                    // limit.
                    if(cfgIn==IN54_MULT_A)//диапазон входного тока
                    {
                        NumRangeComboBox.Items.AddRange(inArrRange54);
                        NumRangeComboBox.Visible = true;
                        NumRangeLabel.Visible = true;
                        if(F_noName==false) lenAskF3 = LEN_54_F3_VERS10;
                        lastNumSave = SAVE_NUM_RANGE;
                        F_isInMultiRange = true;
                    }
                    else
                    {
                        NumRangeComboBox.Visible = false;
                        NumRangeLabel.Visible = false;
                        if (F_noName == false) lenAskF3 = LEN_54_F3_VERS_DOWN9;
                        lastNumSave = SAVE_AN_UP;
                        F_isInMultiRange = false;
                    }

                    // A universal output offers the whole list; any other cfgAn shows its single
                    // fixed type from AnTypesAll.
                    switch(cfgAn)
                    {
                       case AN_UNIV://универсальный выход
                        AnOutComboBox.Items.AddRange(AnTypes54_55);
                        F_isUniAnOut = true;
                        break;

                        default:
                        AnOutComboBox.Items.Add(AnTypesAll[cfgAn]);
                        F_isUniAnOut = false;
                        break;
                    }
                    // Types 54 and 55 have no output limit setting.
                    LimAnOutLabel.Visible = false;
                    LimAnOutComboBox.Visible = false;
                    break;


                case 55:// сигнал напряжения
                    lenAskF3 = LEN_54_F3_NO_NAME;
                    NumRangeComboBox.Items.AddRange(inArrRange55);
                    TypeInLabel.Visible = false;
                    TypeInComboBox.Visible = false;
                    LimAnOutComboBox.Visible = false;
                    if (cfgIn == IN55_MULT_V)//диапазон входного напряжения
                    {
                        SetNomComboBox. Items.AddRange(setNomArr55);
                        NumRangeComboBox.Visible = true;
                        NumRangeLabel.Visible = true;
                        if (F_noName == false) lenAskF3 = LEN_54_F3_VERS10;
                        lastNumSave = SAVE_NUM_RANGE;
                        F_isInMultiRange = true;
                    }
                    else
                    {
                        NumRangeComboBox.Visible = false;
                        NumRangeLabel.Visible = false;
                        TypeInComboBox.Visible = false;
                        TypeInLabel.Visible = false;
                        if (F_noName == false) lenAskF3 = LEN_54_F3_VERS_DOWN9;
                        lastNumSave = SAVE_AN_UP;
                        F_isInMultiRange = false;
                    }

                    switch (cfgAn)
                    {
                        case AN_UNIV://универсальный выход
                            AnOutComboBox.Items.AddRange(AnTypes54_55);
                            F_isUniAnOut = true;
                            break;

                        default:
                            AnOutComboBox.Items.Add(AnTypesAll[cfgAn]);
                            F_isUniAnOut = false;
                            break;
                    }
                    LimAnOutLabel.Visible = false;
                    LimAnOutComboBox.Visible = false;
                    break;

                case 56:// сигнал роит или напряжение
                    // For types 56 and 57, a version above 11 adds the output limit register to
                    // both the read and the write sequence. LimAnOutComboBox.Visible then tells
                    // Process_F3 that the reply contains it.
                    lenAskF3 = LEN_56_F3_NO_NAME;
                    TypeInLabel.Visible = true;
                    TypeInComboBox.Visible = true;
                    LimAnOutComboBox.Visible = true;
                    if (cfgIn == IN56_MULT_MA)//диапазон входного тока
                    {
                        NumRangeComboBox.Items.AddRange(inArrRange56mA);
                        SetNomComboBox.Items.AddRange(setNomArr56mA);
                        NumRangeComboBox.Visible = true;
                        NumRangeLabel.Visible = true;
                        // With range switching and a version up to 11, writing ends at the input
                        // type step, so the output limit step is never sent.
                        if (versionDev > 11)
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS12;
                            LimAnOutLabel.Visible = true;
                            LimAnOutComboBox.Visible = true;
                            lastNumSave = SAVE_LIM_AN;
                        }
                        else
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS10_11;
                            LimAnOutLabel.Visible = false;
                            LimAnOutComboBox.Visible = false;
                            lastNumSave = SAVE_TIP_IN;
                        }
                        F_isInMultiRange = true;
                    }
                    else if ((cfgIn == IN56_MULT_MV))//диапазон входного напряжения
                    {
                        NumRangeComboBox.Items.AddRange(inArrRange56mV);
                        SetNomComboBox.Items.AddRange(setNomArr56mV);
                        NumRangeComboBox.Visible = true;
                        NumRangeLabel.Visible = true;
                        if (versionDev > 11)
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS12;
                            LimAnOutLabel.Visible = true;
                            LimAnOutComboBox.Visible = true;
                            lastNumSave = SAVE_LIM_AN;
                        }
                        else
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS10_11;
                            LimAnOutLabel.Visible = false;
                            LimAnOutComboBox.Visible = false;
                            lastNumSave = SAVE_TIP_IN;
                        }
                        F_isInMultiRange = true;
                    }
                    else
                    {
                        NumRangeComboBox.Visible = false;
                        NumRangeLabel.Visible = false;
                        TypeInComboBox.Visible = false;
                        TypeInLabel.Visible = false;
                        if (versionDev > 11)
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS12;
                            LimAnOutLabel.Visible = true;
                            LimAnOutComboBox.Visible = true;
                            lastNumSave = SAVE_LIM_AN;
                        }
                        else
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS_DOWN9;
                            LimAnOutLabel.Visible = false;
                            LimAnOutComboBox.Visible = false;
                            lastNumSave = SAVE_AN_UP;
                        }
                        F_isInMultiRange = false;
                    }

                    switch (cfgAn)
                    {
                        case AN_UNIV://универсальный выход
                            AnOutComboBox.Items.AddRange(AnTypes56_57);
                            F_isUniAnOut = true;
                            break;

                        default:
                            AnOutComboBox.Items.Add(AnTypesAll[cfgAn]);
                            F_isUniAnOut = false;
                            break;
                    }
                    break;

                case 57:
                    lenAskF3 = LEN_56_F3_NO_NAME;
                    // Type 57 always loads its range and nominal lists; visibility alone decides
                    // whether they are shown.
                    NumRangeComboBox.Items.AddRange(inArrRange57);
                    SetNomComboBox.Items.AddRange(setNomArr57);
                    TypeInLabel.Visible = true;
                    TypeInComboBox.Visible = true;
                    LimAnOutComboBox.Visible = true;
                    

                    if (cfgIn == IN57_MULT_V)//диапазон входного напряжения
                    {
                        NumRangeComboBox.Visible = true;
                        NumRangeLabel.Visible = true;
                        if (versionDev > 11)
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS12;
                            LimAnOutLabel.Visible = true;
                            LimAnOutComboBox.Visible = true;
                            lastNumSave = SAVE_LIM_AN;
                        }
                        else
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS10_11;
                            LimAnOutLabel.Visible = false;
                            LimAnOutComboBox.Visible = false;
                            lastNumSave = SAVE_TIP_IN;
                        }
                        F_isInMultiRange = true;
                    }
                    else 
                    {
                        NumRangeComboBox.Visible = false;
                        NumRangeLabel.Visible = false;
                        TypeInComboBox.Visible = false;
                        TypeInLabel.Visible = false;
                        if (versionDev > 11)
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS12;
                            LimAnOutLabel.Visible = true;
                            LimAnOutComboBox.Visible = true;
                            lastNumSave = SAVE_LIM_AN;
                        }
                        else
                        {
                            if (F_noName == false) lenAskF3 = LEN_56_F3_VERS_DOWN9;
                            LimAnOutLabel.Visible = false;
                            LimAnOutComboBox.Visible = false;
                            lastNumSave = SAVE_AN_UP;
                        }
                        F_isInMultiRange = false;
                    }

                    switch (cfgAn)
                    {
                        case AN_UNIV://универсальный выход
                            AnOutComboBox.Items.AddRange(AnTypes56_57);
                            F_isUniAnOut = true;
                            break;

                        default:
                            AnOutComboBox.Items.Add(AnTypesAll[cfgAn]);
                            F_isUniAnOut = false;
                            break;
                    }
                    break;
            }                 
        }
        //============================================
        private void ProcessSerNum(byte[] rs)
        {
            int ii = 0;
            F_nextAsk = true;
            // Serial number from two registers, with the second one as the high word. Register
            // values 0x86A0 then 0x0001 arrive as bytes 86 A0 00 01 and give 100000.
            ii += (rs[5] << 24) + (rs[6] << 16 ) + (rs[3] << 8) + (rs[4]);
            SerNumLabel.Text = "# " + ii.ToString();
        }
        //============================================
        private Int16 getSelIndex(string txt, string[] arr)
        {
            // Position of txt in arr, or 0 when it is absent.
            for (Int16 i = 0; i < arr.Length; i++)
            {
                if (txt.Equals(arr[i]))
                {
                    return i;
                }
            }
            return 0;
        }
        private void ShowAnParams(bool f)
        {
            // Shows or hides every analog output control together.
            AnOutComboBox.Visible = f;
            AnDownTextBox.Visible = f;
            AnUpTextBox.Visible = f;
            AnOutLabel.Visible = f ;
            AnDownLabel.Visible = f ;
            AnUpLabel.Visible = f ;
            AnDownPercLabel.Visible = f ;
            AnUpPercLabel.Visible = f ;
        }

        private void Process_F3(byte[] rc)
        {
            double percent;
            // Keeps the combo TextChanged handlers out while values from the device are loaded
            // into them; it is cleared again at the end.
            F_changeFromRs = true;
            F_nextAsk = true;
            // Polling goes on to measurement after this single configuration read.
            cntr_send = ASK_DEV_F4;
            // Register 0x50 + k arrives in rc[3 + 2k], high byte first: brightness 0x50, nominal
            // 0x51, comma 0x52, speed 0x59, address 0x5A, input type 0x5E, output type 0x5F,
            // limits 0x61 and 0x62, range 0x63 and output limit 0x64. These are the same addresses
            // Ask_F6 writes.
            BRIGHT = (short)((rc[3] << 8) + rc[4]);
            Nom = (short)((rc[5] << 8) + rc[6]);
            Point = (short)((rc[7] << 8) + rc[8]);

            SPEED = (short)((rc[21] << 8) + rc[22]);
            DevNum = (short)((rc[23] << 8) + rc[24]);

            if (rc.Length > 40)
            {
                ShowAnParams(true);
                TipIn = (short)((rc[31] << 8) + rc[32]);
                TipAn = (short)((rc[33] << 8) + rc[34]);

                AnDown = (short)((rc[37] << 8) + rc[38]);
                AnUp = (short)((rc[39] << 8) + rc[40]);
            }
            else
            { 
                ShowAnParams(false);
            }

            // Clamped to the track bar's 1..31, because a value outside Minimum..Maximum makes
            // TrackBar throw.
            if (BRIGHT > 31) BRIGHT = 31;
            if (BRIGHT < 1) BRIGHT = 1;
            BrightTrackBar.Value = BRIGHT;
            BrightLabel.Text = "Яркость: " + BrightTrackBar.Value;
            NomTextBox.Text = Nom.ToString();
            // The comma register is used directly as the index into the four positions.
            PointComboBox.SelectedIndex = Point;
            // Speed is an index into the nine baud rates, clamped to 0..8.
            if (SPEED < 0) SPEED = 0; else if (SPEED > 8) SPEED = 8;
            BaudComboBox.SelectedIndex = SPEED;

            // An address outside 1..255, the NumericUpDown range, leaves the control as it was.
            if ((DevNum > 0) && (DevNum < 256))
            {
                NumDevNumericUpDown.Value = DevNum;
            }

            // The input type is 1-based on the device; 0 becomes -1 and clears the selection.
            if (TipIn - 1 < TypeInComboBox.Items.Count)
            {
                TypeInComboBox.SelectedIndex = TipIn - 1;
            }
            else
            {
                TypeInComboBox.SelectedIndex = -1;
            }

            if (TypeDev == 57)
            {
                if (cfgIn == IN57_MULT_V)
                {
                    // The type 57 range index is 1-based and maps straight onto the combo.
                    NumRange = (short)((rc[41] << 8) + rc[42]);
                    NumRangeComboBox.SelectedIndex = NumRange - 1;
                }
                if (LimAnOutComboBox.Visible == true)
                {
                    LimAnOut = (short)((rc[43] << 8) + rc[44]);
                }
            }
            else if (TypeDev == 56)
            {
                if (cfgIn == IN56_MULT_MA)
                {
                    NumRange = (short)((rc[41] << 8) + rc[42]);
                    // The device index points into the full type 56 list, and the text found there
                    // is then located in the sub-list the combo shows. NumRange 6 gives "±60mV",
                    // which is index 1 of the voltage list.
                    NumRangeComboBox.SelectedIndex = getSelIndex(inArrRange56[NumRange - 1], inArrRange56mA);
                }
                else if (cfgIn == IN56_MULT_MV)
                {
                    NumRange = (short)((rc[41] << 8) + rc[42]);
                    
                    NumRangeComboBox.SelectedIndex = getSelIndex(inArrRange56[NumRange - 1], inArrRange56mV);
                }
                if (LimAnOutComboBox.Visible == true)
                {
                    LimAnOut = (short)((rc[43] << 8) + rc[44]);
                }
            }
            else if (TypeDev == 54)
            {
                if (cfgIn == IN54_MULT_A)
                {
                    NumRange = (short)((rc[41] << 8) + rc[42]);
                    NumRangeComboBox.SelectedIndex = getSelIndex(inArrRange54[NumRange - 1], inArrRange54);
                }
            }
            else if (TypeDev == 55)
            {
                if (cfgIn == IN55_MULT_V)
                {
                    NumRange = (short)((rc[41] << 8) + rc[42]);
                    NumRangeComboBox.SelectedIndex = getSelIndex(inArrRange55[NumRange - 1], inArrRange55);
                }
            }
            // Applied only when it falls within the four choices; otherwise the selection stays as
            // it was.
            if ((LimAnOutComboBox.Visible == true) && (LimAnOut<(LimAnOutComboBox.Items.Count)))
            {
                    LimAnOutComboBox.SelectedIndex = LimAnOut;
            }

            if (F_isAnOut == true)
            {
                // Codes outside 0..11 are shown as off.
                if (TipAn < 0) TipAn = AN_OUT_NO; else if (TipAn > AN_OUT_10_10V) TipAn = AN_OUT_NO;
                AnOutComboBox.Text = AnTypesAll[TipAn];
                // Limits are stored in tenths of a percent, so 125 shows as 12.5 with one decimal,
                // in the current culture's format.
                percent = AnDown;
                percent /= 10;
                AnDownTextBox.Text = percent.ToString("N1");
                percent = AnUp;
                percent /= 10;
                AnUpTextBox.Text = percent.ToString("N1");
                
            }
            else
            {
                AnOutComboBox.SelectedIndex = -1;
            }
            cntrNoAnsw = 0;
            F_changeFromRs = false;
           
        }
        //============================================
        private float getFloatFromRx(byte[] rc,int pos)
        {
            // Builds a float from two registers, where the first holds the low 16 bits and the
            // second the high 16 bits, each sent high byte first. The bytes are reordered into the
            // little-endian order BitConverter reads on a little-endian machine, so registers
            // 0x0000 and 0x3F80 give 1.0.
            byte[] tempByte = new byte[4];
            tempByte[0] = rc[pos + 1];
            tempByte[1] = rc[pos];
            tempByte[2] = rc[pos + 3];
            tempByte[3] = rc[pos + 2];
            return BitConverter.ToSingle(tempByte, 0);
        }

        private void Process_F4(byte[] rc)
        {
            float F;
            F_nextAsk = true;
            cntr_send = ASK_DEV_F4;
            // Integer mode shows input register 1 as a signed value; float mode shows the value
            // held in input registers 0x50 and 0x51.
            if (EdinicyCheckBox.Checked)
            {
                InSignal = (short)((rc[3] << 8) + rc[4]);
                InputLabel.Text = InSignal.ToString();
            }
            else
            {
                F = getFloatFromRx(rc, 3);
                float F1 = Math.Abs(F);
                String stF;
                // Fewer decimals are used as the magnitude grows, keeping about five significant
                // digits: 3.14159 shows as 3.1416, and 1234.5 keeps one decimal. The N formats
                // also insert group separators.
                if(F1<10) stF = "N4";
                else if(F1<100) stF = "N3";
                else if(F1<1000) stF = "N2";
                else if(F1<10000) stF = "N1";
                else stF = "N0";
                
                InputLabel.Text = F.ToString(stF);

            }
            cntrNoAnsw = 0;
            ErrorLabel.Text = "";
        }
        //============================================
        private void Process_F6(byte[] rc)
        {
            // The echo of a function 6 write advances the step. Process_Answer also routes
            // exception replies with code 2, 3 or 6 here: codes 2 and 3 move past the register,
            // while code 6 sits in byte 2, fails this test, and the same step is sent again.
            if (rc[2] != 0x06)
            {
                if ((rc[1] == 0x06) || (rc[1] == 0x86))
                {
                    cntr_F6++;
          
                    // Without a switchable range, the range (8) and input type (9) steps are
                    // skipped; with lastNumSave at SAVE_LIM_AN, the step after the upper limit
                    // goes from 8 straight to 10.
                    if (F_isInMultiRange == false){
                        while ((cntr_F6 == SAVE_NUM_RANGE) || (cntr_F6 == SAVE_TIP_IN)) cntr_F6++;
                    }
                    // After the last step the sequence ends: cntr_F6 returns to 0 and F_nextAsk
                    // makes SelNextAsk read the configuration back. With lastNumSave 7, the echo
                    // of step 7 raises cntr_F6 to 8 and finishes.
                    if (cntr_F6 > lastNumSave)
                    {
                        F_nextAsk = true;
                        cntr_F6 = 0;
                    }
                    // The bar shows the step count, which stays within its maximum of 13.
                    SaveProgressBar.Value = cntr_F6;
                }
            }
            cntrNoAnsw = 0;
        }
        //============================================
        private void Process_SendSim(byte[] rc)
        {
            // Accepted only as the echo of a write to register 0x1000: function 6 with address
            // bytes 0x10 and 0x00.
            if ((rc[1] == 0x06) && (rc[2] == 16) && (rc[3] == 0))// запись регистра
            {
                F_nextAsk = true;
            }
            cntrNoAnsw = 0;
        }
        //============================================
        private void Process_Bright(byte[] rc)
        {
            // Any function 6 reply counts as accepted.
            if(rc[1] == 0x06)
            {
                F_nextAsk = true;
            }
            cntrNoAnsw = 0;
        }

        private void SelNextAsk()
        {//если пришёл ценный ответ, то выбираем следующий запрос.
            // Transitions of the request cycle: device word, name, configuration, serial number,
            // then the configuration read unless the skip checkbox is on, then measurement on
            // every tick. A write ends in a configuration read, and a simulation write returns to
            // the state it interrupted. Without F_nextAsk the state stays and the same request is
            // repeated.
            if (F_nextAsk == true)
            {
                switch (cntr_send)
                {
                    case ASK_DEV_WORD:
                        cntr_send = ASK_NAME;
                        break;

                    case ASK_DEV_F3:
                        cntr_send = ASK_DEV_F4;
                        break;

                    // Measurement repeats on every tick.
                    case ASK_DEV_F4:
                        cntr_send = ASK_DEV_F4;
                        break;

                    // Stays in this state until the second accepted echo; see F_send_Bright.
                    case SET_BRIGHT:
                        if (F_send_Bright == true)
                        {
                            cntr_send = ASK_DEV_F4;
                        }
                        else
                        {
                            F_send_Bright = true;
                        }
                        break;

                    case ASK_F6:
                        cntr_send = ASK_DEV_F3;
                        break;

                    case ASK_NAME:
                        cntr_send = ASK_CONF;
                        break;

                    // The checkbox skips the configuration read and goes straight to measurement.
                    case ASK_SER_NUM:
                        if (NoConfCheckBox.Checked)
                        {
                            cntr_send = ASK_DEV_F4;
                        }
                        else
                        {
                            cntr_send = ASK_DEV_F3;
                        }
                        break;

                    case ASK_CONF:
                        cntr_send = ASK_SER_NUM;
                        break;
                    case DEV_FIND_BY_SN: break;

                    case SEND_SIM:
                        cntr_send = oldCntrSend;
                        break;
                }
            }
            else
            {
                //если ответ не пришёл, то повтор предыдущего запроса.
            }
        }
        //============================================
        private void Process_Answer()
        {       
            bool exception;
            // Cleared so that only a processor that accepts this reply can move the state on.
            F_nextAsk = false;
            // True when any reply was collected; exception tells whether it is a Modbus exception
            // reply.
            if (ModBus.GetReceivedData(ref receive,out numReceive, out exception))
            {
                if (exception == true)
                {
                    SostToolStripStatusLabel.Text = "исключение";
                    // During a write, exception codes 2, 3 and 6 are still passed to Process_F6,
                    // which decides whether to move to the next register.
                    if ((cntr_send == ASK_F6) && ((receive[2] == 3) || (receive[2] == 2) || (receive[2] == 6))) { Process_F6(receive);}
                    // A name request rejected with code 2 or 3 means the device has no name: the
                    // short configuration read is kept, the interval is slowed to 330 ms, and the
                    // state jumps straight to the configuration request.
                    if ((cntr_send == ASK_NAME) && ((receive[2] == 3) || (receive[2] == 2))) {F_noName = true; SendTimer.Interval = 330; cntr_send = ASK_CONF; }
                }
                else // ok
                {
                    SostToolStripStatusLabel.Text = "есть ответ";
                    // Steps through 0..3 on the small bar as a sign of life for each good reply.
                    if (progressBar1.Value == progressBar1.Maximum) progressBar1.Value = 0; else progressBar1.Value++;

                    // Replies from any other address are shown in the log but otherwise ignored.
                    if (receive[0] == NumDev_c)
                    {
                        switch (cntr_send)
                        {
                            case ASK_DEV_WORD:
                                Process_DevWord(receive);
                                break;

                            case ASK_DEV_F3:
                                Process_F3(receive);
                                break;

                            case ASK_DEV_F4:
                                Process_F4(receive);
                                break;

                            case ASK_SER_NUM:
                                ProcessSerNum(receive);
                                break;

                            case SET_BRIGHT:
                                Process_Bright(receive);
                                break;

                            case ASK_F6:
                                Process_F6(receive);
                                break;

                            case ASK_NAME:
                                ProcessNameVers(receive);
                                break;

                            case ASK_CONF:
                                ProcessConf(receive);
                                break;

                            case DEV_FIND_BY_SN:
                                break;

                            case SEND_SIM:
                                Process_SendSim(receive);
                                break;
                        }
                    }
                }
                // This runs after both branches, so an exception handled by Process_F6 can also
                // finish the write sequence.
                if (F_nextAsk == true) SelNextAsk();
            }
            else // no answer
            {
                SostToolStripStatusLabel.Text = "нет ответа";
                cntrNoAnsw++;
                // After five misses in a row everything restarts from the device word. Controls
                // are cleared according to what was being asked, and any running write is
                // abandoned with its progress reset.
                if (cntrNoAnsw > 4)
                {
                    switch (cntr_send)
                    {
                        case ASK_DEV_WORD:
                            ClearWindow_F3();
                            ClearWindow_F4();
                            break;

                        case ASK_DEV_F4:
                            ClearWindow_F4();
                            break;

                    }
                    cntrNoAnsw = 0;
                    cntr_send = ASK_DEV_WORD;
                    cntr_F6 = 0;
                    SaveProgressBar.Value = 0;
                }
            }
            // The log receives the buffer on every tick, including ticks without a reply.
            ShowAnswer();
        }
        //============================================
        private void Ask()
        {
            bool ok=false; 
            // The device address is read again on every request, so an edit in NumDevComboBox
            // takes effect on the next tick; while the box is empty nothing is sent.
            if (NumDevComboBox.Text == "")
            {
                SostToolStripStatusLabel.Text = "не отправил";
                return;
            }
            // NumDevComboBox_TextChanged leaves only 1..255 or an empty text, and the empty case
            // has returned above.
            this.NumDev_c = Convert.ToByte(NumDevComboBox.Text);
            ModBus.Cntr_rx = 0;                                     // сброс указателя приёмного буфера
            switch (cntr_send)
            {
                case ASK_DEV_WORD:
                    ok=Ask_DevWord();
                    break;

                case ASK_DEV_F3:
                    ok=Ask_F3();
                    break;

                case ASK_DEV_F4:
                    if (EdinicyCheckBox.Checked) ok=Ask_F4_Int16();
                    else ok = Ask_F4_Float();
                    break;

                case SET_BRIGHT:
                    ok=Set_Bright();
                    break;

                case ASK_F6:
                    ok = Ask_F6();
                    break;

                case ASK_NAME:
                    ok= Ask_Name();
                    break;

                case ASK_SER_NUM:
                    ok=Ask_SerNum();
                    break;

                case ASK_CONF: 
                    ok=Ask_Conf();
                    break;

                case SEND_SIM:
                    ok=Ask_SendSim();
                    break;
            }
            // Only a frame that PrepareSend accepted is sent and logged; otherwise the status bar
            // reports it and the state is kept for the next tick.
            if (ok==false)
            {
                SostToolStripStatusLabel.Text = "не отправил";
            }
            else
            {
                ModBus.SendTx();
                ShowSendData();
            }
        }
        //==================================================
        private void ShowSendData()
        {
            // The log shows the first 8 bytes of the prepared frame, the full size of a Modbus RTU
            // request with two 16-bit fields.
            byte[] tmp = new byte[8];
            string str;
            string strBuf = "";
            ModBus.GetSendData(ref tmp);
            foreach (byte b in tmp)
            {
                strBuf = strBuf + b.ToString("X2") + ' ';
            }
            str = Environment.NewLine + "Запрос : " + strBuf + "  --->  ";
            Debug_Window.richTextBox1.AppendText(str);
        }
        //============================================
        //============================================
        //============================================
        // ЗАПИСЬ В FLASH
        //============================================
        //============================================
        //============================================

        //============================================
        private Int16 getNumRange(string txt, string[] arr)
        {
            // 1-based position of txt in arr, as the device's range register expects, or 0 when it
            // is not found. "4-20mA" in the full type 56 list gives 2.
            for (Int16 i = 0; i < arr.Length; i++)
            {
                if (txt.Equals(arr[i]))
                {
                    return (Int16)(i + 1);
                }
            }
            return 0;
        }

        Int16 getIndexInArray(string txt, string[] arr)
        {
            // 0-based position, or 0 when absent, so an empty output limit combo writes 0.
            for (Int16 i = 0; i < arr.Length; i++)
            {
                if (txt.Equals(arr[i]))
                {
                    return i;
                }
            }
            return 0;
        }

        private void GetDataF6()
        {
            // Copies the controls into the *_n values that Ask_F6 writes.
            BRIGHT_n = (Int16)BrightTrackBar.Value;
            // An empty box keeps the nominal last read from the device.
            Nom_n = (NomTextBox.Text.Length > 0) ? Convert.ToInt16(NomTextBox.Text) : Nom;
            Point_n = (Int16)PointComboBox.SelectedIndex;
            SPEED_n = (Int16)BaudComboBox.SelectedIndex;
            DevNum_n = (Int16)NumDevNumericUpDown.Value;
            // Converts the input type back to the device's 1-based form; no selection gives 0.
            TipIn_n = (Int16)(TypeInComboBox.SelectedIndex+1);
            TipAn_n = GetCodAnalogOut(AnOutComboBox.Text);
            // Codes above 7, the voltage outputs, are replaced by off before writing.
            if(TipAn_n>AN_OUT_0_10_20)TipAn_n = AN_OUT_NO;
            if (AnDownTextBox.Text.Length > 0)
            {
                // Converts a percent to tenths, truncated by the cast, so "12,5" gives 125;
                // parsing follows the current culture.
                AnDown_n = (Int16)(Convert.ToDouble(AnDownTextBox.Text) * 10);
            }
            else
            {
                AnDown_n = 0;
            }
            if (AnUpTextBox.Text.Length > 0)
            {
                AnUp_n = (Int16)(Convert.ToDouble(AnUpTextBox.Text) * 10);
            }
            else
            {
                AnUp_n = 0;
            }
            //==============================================================
            if ((TypeDev == 56) && ((cfgIn == IN56_MULT_MA) || (cfgIn == IN56_MULT_MV)))
            {
                // For type 56 the text is looked up in the full list even when a sub-list is
                // shown, because the register holds the full-list index.
                NumRange_n = getNumRange(NumRangeComboBox.Text, inArrRange56);
            }
            else if ((TypeDev == 57) && (cfgIn == IN57_MULT_V))
            {
                NumRange_n = getNumRange(NumRangeComboBox.Text, inArrRange57);
            }
            // A separate chain for types 54 and 55; for a given TypeDev at most one of the four
            // lookups runs.
            if ((TypeDev == 54) && (cfgIn == IN54_MULT_A))
            {
                NumRange_n = getNumRange(NumRangeComboBox.Text, inArrRange54);
            }
            else if ((TypeDev == 55) && (cfgIn == IN55_MULT_V))
            {
                NumRange_n = getNumRange(NumRangeComboBox.Text, inArrRange55);
            }
            // When the lookup found nothing, or none ran and the value is still 0, the range last
            // read from the device is written back.
            if (NumRange_n == 0) NumRange_n = NumRange;
            LimAnOut_n = getIndexInArray(LimAnOutComboBox.Text, LimAnOutArr);
            //========================================================================
        }
        
        //============================================
        private bool Ask_F6()//запись в устройство
        {
            // Builds the write for the current step; each step writes one holding register with
            // function 6 to the address being polled.
            bool OK = false;
            switch (cntr_F6)
            {
                case SAVE_BRIGHT:
                    OK = ModBus.PrepareSend(NumDev_c, 0x06, 0x0050, BRIGHT_n);
                    break;

                case SAVE_NOM:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x0051, Nom_n);
                    break;

                case SAVE_POINT:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x0052, Point_n);
                    break;

                case SAVE_SPEED:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x0059, SPEED_n);
                    break;

                case SAVE_DEV_NUM:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x005A, DevNum_n);
                    break;

                case SAVE_TIP_AN:
                    OK = ModBus.PrepareSend(NumDev_c, 0x06, 0x005F, TipAn_n);
                    break;

                case SAVE_AN_DOWN:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x0061, AnDown_n);
                    break;

                case SAVE_AN_UP:
                    OK= ModBus.PrepareSend(NumDev_c, 0x06, 0x0062, AnUp_n);
                    break;

                // The range and input type steps are reached only for devices with a switchable
                // range.
                case SAVE_NUM_RANGE:
                    OK = ModBus.PrepareSend(NumDev_c, 0x06, 0x0063, NumRange_n);
                    break;

                case SAVE_TIP_IN:
                    OK = ModBus.PrepareSend(NumDev_c, 0x06, 0x005E, TipIn_n);
                    break;

                case SAVE_LIM_AN:
                    OK = ModBus.PrepareSend(NumDev_c, 0x06, 0x0064, LimAnOut_n);
                    break;
            }
            return OK;
        }
        //============================================
        private bool Ask_Name()
        {
            // 8 registers of name text, which give the 16 characters ProcessNameVers reads.
            return ModBus.PrepareSend(NumDev_c, 0x03, 0x5000, 8);
        }
        private bool Ask_SerNum()
        {
            // The two registers that make up the serial number, low word first.
            return ModBus.PrepareSend(NumDev_c, 0x03, 0x3003, 2);
        }
        //============================================
        private bool Ask_Conf()
        {
            // Configuration request with function 0x32, a code not used for any other request
            // here, with both 16-bit fields set to 0xDDDD; ProcessConf parses the reply.
            return ModBus.PrepareSend(NumDev_c, 0x32, 0xDDDD, 0xDDDD);
        }
        //============================================
        private bool Ask_F3()
        {
            // Reads lenAskF3 registers from 0x50, the count ProcessConf chose for the device.
            return ModBus.PrepareSend(NumDev_c, 0x03, 0x0050, lenAskF3);
        }
        //============================================
        private bool Ask_F4_Int16()
        {
            // One input register at address 1: the measured value as a 16-bit integer.
            return ModBus.PrepareSend(NumDev_c, 0x04, 0x0001, 0x0001);
        }
        //============================================
        private bool Ask_F4_Float()
        {
            // Two input registers from 0x50 that hold the measured value as a float.
            return ModBus.PrepareSend(NumDev_c, 0x04, 0x0050, 0x0002);
        }
        //============================================
        private bool Ask_DevWord()
        {
            // Input register 0, whose bits Process_DevWord reads.
            return ModBus.PrepareSend(NumDev_c, 0x04, 0x0000, 0x0001);
        }
        //============================================
        private bool Ask_SendSim()
        {
            // Writes the simulated value to register 0x1000.
            return ModBus.PrepareSend(NumDev_c, 0x06, 0x1000, simInt16);
        }
        //============================================
        private bool Set_Bright()
        {
            BRIGHT_n = (Int16)BrightTrackBar.Value;
            // Unlike the brightness step of the save sequence, this write puts the value in the
            // high byte, so 20 is sent as 0x1400.
            return ModBus.PrepareSend(NumDev_c, 0x06, 0x0050, BRIGHT_n<<8);
        }
        //============================================
        private void DebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the log, or hides it; hiding also clears its text.
            if (!Debug_Window.Visible)
            {
                Debug_Window.Show();
                Debug_Window.Activate();
            }
            else
            {   
                Debug_Window.richTextBox1.Clear();
                Debug_Window.Hide();
                this.Activate();
            }
        }
        //============================================
      
        //============================================
        // Подпрограммы приёма данных с клавиатуры с проверкой корректности
        //============================================
        //============================================
        //============================================
        
        //============================================
        //============================================
        //============================================
        private void ChangeTextBox_ZnakLen(TextBox tB, int len)
        {
            // Keeps a minus only as the first character and digits only at positions below len in
            // the original text, then puts the caret back if it still falls inside the new text.
            // With len 5, "12a345" becomes "1234".
            string s = "";
            string s1 = tB.Text;
            int sstart = tB.SelectionStart;
            for (int i = 0; i < s1.Length; i++)
            {
                if((i==0)&&(s1[i]=='-'))
                {
                    s += '-';
                }
                else if ((s1[i] >= '0') && (s1[i] <= '9') && i < len)
                {
                    s += s1[i];
                }
            }
            tB.Text = s;
            if (sstart <= tB.Text.Length)
            {
                tB.Select(sstart, 0);
            }
            else tB.Select(tB.Text.Length, 0);
        }
        private void ChangeTextBox_Len(TextBox tB, int len)
        {
            // Same as above without the minus: with len 4, "12a34" becomes "123", because the
            // digit at position 4 is past the limit.
            string s = "";
            string s1 = tB.Text;
            int sstart = tB.SelectionStart;
            for (int i = 0; i < s1.Length; i++)
            {
                if ((s1[i] >= '0') && (s1[i] <= '9') && i < len)
                {
                    s += s1[i];
                }
            }
            tB.Text = s;
            if (sstart <= tB.Text.Length)
            {
                tB.Select(sstart, 0);
            }
            else tB.Select(tB.Text.Length, 0);
        }
        private void ChangeTextBox(object sender, System.EventArgs e)
        {
        
            // Filters the analog limit boxes: it keeps a leading minus, digits anywhere, and the
            // first '.' or ',' after the first character, which becomes ','. "-12.5.3" becomes
            // "-12,53", and a separator typed as the first character is dropped.
            TextBox aBox = (TextBox)sender;
            string s, s1;
            bool f = false;
            s = "";
            s1 = aBox.Text;
            int sstart = aBox.SelectionStart;
            for (int i = 0; i < s1.Length; i++)
            {
                if (i == 0)
                {
                    if (s1[0] == '-')
                    {
                        s += s1[0];
                    }
                }
                else
                {
                    if (f != true)
                    {
                        if ((s1[i] == '.') || (s1[i] == ','))
                        {
                            s += ',';
                            f = true;
                        }
                    }
                }
                if ((s1[i] >= '0') && (s1[i] <= '9'))
				{
					s += s1[i];
				}
            }
            aBox.Text = s;
            if (sstart <= aBox.Text.Length)
            {
                aBox.Select(sstart,0);
            }
            else aBox.Select(aBox.Text.Length, 0);

        }
        //============================================
        //============================================
        private void ComboBox_TextChanged(object sender, EventArgs e)
        {
            // Clears any text that is not exactly one of the items, while an empty text stays.
            // Padded items, such as the comma positions, have to be picked from the list, because
            // a typed digit alone does not match them.
            ComboBox comboBox = (ComboBox)sender;
            bool f = false;
            if(comboBox.Text!="")
            {
                foreach(string st in comboBox.Items)
                {
                    if (comboBox.Text == st) { f = true; }
                }
                if (f == false)
                {
                    comboBox.Text = "";
                }
            }
        }
        //============================================
        private void NumDevComboBox_TextChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            int i = 0;
            char bt;
            string s = "";
            string s1 = comboBox.Text;
            while (i < s1.Length)
            {
                 // Only ASCII digits are kept, a letter of any alphabet is dropped, and the
                 // address is clamped to 1..255.
                 bt = s1[i];
                 if ((bt >= '0') && (bt <= '9'))
					{
						s += s1[i];
					}
                 i++;
            }
            // Out-of-range numbers are clamped: "300" becomes "255" and "0" becomes "1".
            if (s != "")
            {
                if (Convert.ToInt32(s) > 255) s = "255";
                else if (Convert.ToInt32(s) < 1) s = "1";
            }
            comboBox.Text = s;
            comboBox.Select(comboBox.Text.Length, 0);
            // Any change of address restarts the cycle from the device word, so the new device is
            // identified from scratch.
            cntr_send = ASK_DEV_WORD;
        }
//============================================
//============================================
        private void saveNewData()
        {
            // The controls are captured first; from the next tick Ask writes register by register,
            // starting at step 0.
            GetDataF6();
            cntr_F6 = 0;
            cntr_send = ASK_F6;
        }
// === button Save in device ===
        private void SaveButton_Click(object sender, EventArgs e)
        {
            saveNewData();
        }
//============================================
//============================================
        private void BrightTrackBar_Scroll(object sender, EventArgs e)
        {
            // Only the label follows the slider; the value reaches the device through a save.
            BrightLabel.Text = "Яркость: " + BrightTrackBar.Value;
        }
//============================================
//============================================
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
           MessageBox.Show("Программа предназначена для"+Environment.NewLine+"кофигурирования E856_1m.", "О программе");
        }
//============================================
//============================================
        private void StartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends one request in the current state at once, then restarts the cycle from the
            // device word and starts the timer. The Read button shares this handler.
            Ask();
            cntr_send=ASK_DEV_WORD;
            SendTimer.Enabled = true;

        }
//============================================
//============================================
        private void StopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stops polling; Start later restarts the cycle from the device word.
            SendTimer.Enabled = false;
        }
        /// <summary>
        /// Ticks spent waiting at the current speed, and speeds tried so far; cntrFind 0 means the
        /// setup step has not run yet.
        /// </summary>
        private int cntrWaitFind;
        private int cntrFind;
        private void Process_DEV_FIND_BY_SN(byte[] rs)
        {
            // Byte 0 of the reply is the address of the device that answered; it is shown together
            // with the speed that worked.
            findDev.DevNumRsTextBox.Text = rs[0].ToString();
            findDev.BaudeRateRsTextBox.Text = BaudRate.ToString();
            // Setting the address text fires NumDevComboBox_TextChanged, which resets the state;
            // WorkFind then sets ASK_NAME after this returns.
            NumDevComboBox.Text = findDev.DevNumRsTextBox.Text;
        }
        /// <summary>
        /// Position in arrFindBaudRate of the speed being tried.
        /// </summary>
        private int indxFindBaudRate;
        private int oldBaudRate = 9600;
        /// <summary>
        /// Same order as the baud menu and the device's speed index 0..8.
        /// </summary>
        int[] arrFindBaudRate = { 1200, 2400, 4800, 9600, 19200, 28800, 38400, 57600, 115200 };

        private void openComModbus()
        {
            Parity prt = Parity.None;
            // Reopens only a port that is already open, at BaudRate with no parity; when no port
            // is open, nothing happens.
            if (ModBus.isOpenPort() == false)
            {
                return;
            }
            if (ModBus.OpenComPort(NameComPort, BaudRate, prt))
            {
                ComLabel.Text = NameComPort + ": Connected";
                BaudLabel.Text = "Скорость: " + BaudRate;
            }
        }
        public void WorkFind()
        {
            // After setup, each tick either takes a reply or sends another request at the current
            // speed.
            if (cntrFind != 0)
            {
                bool f;
                bool ok;
                
                ok = ModBus.GetReceivedData(ref receive, out numReceive, out f);
               
                // Only a reply with function 0xA8 counts as found; any other reply is treated like
                // silence.
                if ((ok == true) && (receive[1] == 0xA8))
                {
                    Process_DEV_FIND_BY_SN(receive);
                    // The normal cycle resumes at the name request for the device that was found.
                    cntr_send = ASK_NAME;
                    //==============hide find window=========
                    findDev.Hide(); this.Activate();
                }
                else
                {
                    // The first four ticks at a speed each send a request; the fifth moves on to
                    // the next speed.
                    if ((++cntrWaitFind) > 4)// нет ответа
                    {
                        cntrWaitFind = 0;
                        // The search starts at 4800 and steps through the list with wraparound.
                        // Ten speeds are tried in all, so every rate is covered and 4800 twice,
                        // before the saved speed is restored and the cycle resumes.
                        if ((++cntrFind) >= 11)
                        {
                            findDev.DevNumRsTextBox.Text = "Не нашёл.";
                            findDev.BaudeRateRsTextBox.Text = " - ";
                            cntr_send = ASK_NAME;
                            cntrFind = 0;
                            BaudRate = oldBaudRate;
                            openComModbus();
                            return;
                        }
                        else
                        {
                            findDev.FindProgressBar.Value = cntrFind > findDev.FindProgressBar.Maximum ? findDev.FindProgressBar.Maximum : cntrFind;
                            // After 115200 the index wraps to 1200.
                            if ((++indxFindBaudRate) > 8) indxFindBaudRate = 0;
                            BaudRate = arrFindBaudRate[indxFindBaudRate];
                            openComModbus();
                        }
                    }
                    else
                    {
                            if (AskFindDevBySn())
                            {
                                ModBus.SendTx();
                                ShowSendData();
                            }
                    }
                }
                // Only actual replies are logged.
                if (ok == true) ShowAnswer();
            }
            else
            {
                bool f;
                bool ok;
                // Any pending reply is read and discarded, so it cannot be taken for an answer at
                // the new speed.
                ok=ModBus.GetReceivedData(ref receive, out numReceive, out f);
                // устанавливаем скорость и открываем порт
                indxFindBaudRate = 2;
                // Setup: the search starts at index 2 of the list, 4800, with the progress bar at
                // its first step.
                findDev.FindProgressBar.Value = 1;
                BaudRate = arrFindBaudRate[indxFindBaudRate];
                openComModbus();
                cntrFind = 1;
            }
            // Each search tick ends the current log line.
            Debug_Window.richTextBox1.AppendText(Environment.NewLine);
        }

        private bool AskFindDevBySn()
        {
            UInt16 serN_L;
            try
            {
                 // Serial number typed in the search window; text that is not an Int32 clears the
                 // box, and nothing is sent.
                 Int32 serN = Convert.ToInt32(findDev.SerNumTextBox.Text);
                 serN_L = (UInt16) (serN & 0x0000FFFF);
                 UInt16 serN_H = (UInt16)((serN >> 16) & 0x0000FFFF);
                 // Sent to address 0 with function 0xA8, carrying the low word in the address
                 // field and the high word in the value field; 100000 goes out as 0x86A0 and
                 // 0x0001.
                 return ModBus.PrepareSend(0, 0xA8, serN_L, serN_H);
            }
            catch
            {
                findDev.SerNumTextBox.Text = "";
                return false;
            }
        }
    }
}
