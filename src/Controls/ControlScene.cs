/*
 * A WinForms editor for one HmiScene. loadUnit stores the scene, and reloadUnit copies its label,
 * group, type, timer mode, switch times and channel values into the controls and into private
 * working lists. The buttons change only those lists. saveUnit writes everything back to the scene
 * and raises SceneUpdated. The units list must be filled before reloadUnit runs, because it is the
 * only source of the channel picker. reloadUnit builds the combo box and unitChannels together, so
 * combo index i always matches unitChannels[i].
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;

#endregion

namespace PEX2.Controls
{
  public class ControlScene : UserControl
  {
    private bool         disabled;
    private EventHandler sceneUpdated;

    /// <summary>
    /// Subscribers are added and removed under a lock on the control itself.
    /// </summary>
    public event EventHandler SceneUpdated
    {
      add
      {
        lock (this)
        {
          sceneUpdated += value;
        }
      }
      remove
      {
        lock (this)
        {
          sceneUpdated -= value;
        }
      }
    }

    /// <summary>
    /// Passes a new EventArgs to every subscriber, and does nothing when nobody has subscribed.
    /// </summary>
    private void OnSceneUpdated()
    {
      if (sceneUpdated != null) sceneUpdated(this, new EventArgs());
    }

    #region Properties

    private HmiScene scene;

    private HmiScene Scene
    {
      get { return scene; }
      set { scene = value; }
    }

    /// <summary>
    /// Units of the HMI whose channels the scene may switch
    /// </summary>
    public List<UnitAbstract> units = new List<UnitAbstract>();

    // edited copies of the scene's times and channels, stored by saveUnit
    private List<DateTime> times;
    private List<SceneChannel> channels;
    /// <summary>
    /// Kept in the same order as cbChannel.Items, so btnChannelsAdd_Click can turn the combo's
    /// selected index into a channel. It is cleared and refilled by every reloadUnit.
    /// </summary>
    private List<IChannel> unitChannels = new List<IChannel>();

    #endregion

    #region Designer

    private IContainer components = null;

    private RadioButton  rbTimerBoot;
    private Button       btnSave;
    private NumericUpDown nudSceneGroup;
    private RadioButton  rbTimerOff;
    private Button       btnReload;
    private Button       btnLoadExtern;
    private ComboBox     cbSceneType;
    private Label        label2;
    private TextBox      tbExternTimeTable;
    private GroupBox     groupBox2;
    private Button       btnRemoveTime;
    private Button       btnAddTime;
    private RadioButton  rbRepeatExtern;
    private CheckBox     btnSwitchSceneOn;
    private RadioButton  rbRepeatSunrise;
    private RadioButton  rbRepeatSunset;
    private TextBox      tbSceneLabel;
    private RadioButton  rbTimerRepeatYear;
    private RadioButton  rbTimerRepeatWeek;
    private RadioButton  rbTimerRepeatDay;
    private DateTimePicker dateTimePicker1;
    private GroupBox     groupBox1;
    private ListBox      lbTimeset;
    private Label         label3;
    private Label         label4;
    private Button        btnChannelsRemove;
    private Button        btnChannelsEdit;
    private Button        btnChannelsAdd;
    private ListBox       lbChannels;
    private NumericUpDown nudButtonSpan;
    private Label         label1;
    private ComboBox      cbChannel;
    private NumericUpDown nudChannelValue;

    #endregion

    public ControlScene()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Must be called before reloadUnit or saveUnit, since both read Scene and would throw on a
    /// null scene.
    /// </summary>
    public void loadUnit(HmiScene scene)
    {
      Scene = scene;
      reloadUnit();
    }

    public void reloadUnit()
    {
      tbSceneLabel.Text = Scene.SceneLabel;
      nudSceneGroup.Value = Scene.SceneGroup;
      // A scene type other than these two leaves the combo's current selection as it was.
      switch (Scene.SceneType)
      {
        case HmiScene.SceneTypes.OnScene:
          cbSceneType.SelectedIndex = 0;
          break;
        case HmiScene.SceneTypes.ToggleScene:
          cbSceneType.SelectedIndex = 1;
          break;
      }
      tbExternTimeTable.Text = Scene.ExternTimeTable;
      // Setting Checked on one radio button clears the others in the same group box. A timer value
      // outside these cases leaves the previous choice checked.
      switch (Scene.SceneTimer)
      {
        case HmiScene.SceneTimes.Extern:
          rbRepeatExtern.Checked = true;
          break;
        case HmiScene.SceneTimes.NoTimer:
          rbTimerOff.Checked     = true;
          break;
        case HmiScene.SceneTimes.OnBoot:
          rbTimerBoot.Checked    = true;
          break;
        case HmiScene.SceneTimes.RepeatDay:
          rbTimerRepeatDay.Checked = true;
          break;
        case HmiScene.SceneTimes.RepeatWeek:
          rbTimerRepeatWeek.Checked = true;
          break;
        case HmiScene.SceneTimes.RepeatYear:
          rbTimerRepeatYear.Checked = true;
          break;
        case HmiScene.SceneTimes.Sunrise:
          rbRepeatSunrise.Checked      = true;
          break;
        case HmiScene.SceneTimes.Sunset:
          rbRepeatSunset.Checked      = true;
          break;
      }
      // Called directly because setting Checked on a button that is already checked raises no
      // CheckedChanged event, so rbTimer_CheckedChanged would not update the enabled state.
      disableTimerParameters();
      // Working copies let Reload throw away unsaved edits by copying from the scene again.
      times = new List<DateTime>(Scene.OnTime);
      channels = copy(Scene.Channels);
      cbChannel.Items.Clear();
      unitChannels.Clear();
      // Channels are listed unit by unit in the order of units. channelText gets a non-null
      // channel here, so each entry shows the unit label, channel number and name.
      foreach (UnitAbstract u in units)
        foreach (IChannel ch in u.Channels)
        {
          unitChannels.Add(ch);
          cbChannel.Items.Add(channelText(ch, ch.ChannelId));
        }
      loadLbChannels();
      loadLbTimes();
    }

    /// <summary>
    /// Extern enables only the file controls. Day, week and year enable only the time list. Off,
    /// boot, sunrise and sunset disable both.
    /// </summary>
    private void disableTimerParameters()
    {
      if (rbRepeatExtern.Checked)
      {
        disableTimerParametersTimeList(true);
        disableTimerParametersExtern(false);
      }
      else
      if (rbTimerRepeatDay.Checked ||
          rbTimerRepeatWeek.Checked ||
          rbTimerRepeatYear.Checked)
      {
        disableTimerParametersTimeList(false);
        disableTimerParametersExtern(true);
      }
      else
      {
        disableTimerParametersExtern(true);
        disableTimerParametersTimeList(true);
      }
    }

    private void disableTimerParametersTimeList(bool disable)
    {
      lbTimeset.Enabled        = !disable;
      btnAddTime.Enabled       = !disable;
      dateTimePicker1.Enabled    = !disable;
      btnRemoveTime.Enabled    = !disable;
    }

    private void disableTimerParametersExtern(bool disable)
    {
      btnLoadExtern.Enabled     = !disable;
      tbExternTimeTable.Enabled = !disable;
    }

    private void loadLbTimes()
    {
      lbTimeset.Items.Clear();
      // Uses the picker's format "ddd HH:mm:ss", so a Monday at 7:30 shows as "Mon 07:30:00" in an
      // English culture. The date itself is not shown.
      foreach (DateTime t in times) lbTimeset.Items.Add(t.ToString(dateTimePicker1.CustomFormat));
    }

    private void loadLbChannels()
    {
      lbChannels.Items.Clear();
      // Each entry reads as the channel text, a colon and the value, for example "... : 50". Rows
      // follow the order of channels, which the edit and remove buttons rely on.
      foreach (SceneChannel c in channels) lbChannels.Items.Add(channelText(c.Channel, c.channelId) + ": " + c.Value);
    }

    private static List<SceneChannel> copy(List<SceneChannel> list)
    {
      // Builds a new SceneChannel for each entry, so changing Value in one list leaves the other
      // list untouched. The Channel reference is shared.
      return list.ConvertAll(c => new SceneChannel { Channel = c.Channel, channelId = c.channelId, Value = c.Value });
    }

    /// <summary>
    /// Unit label, channel number and name of a channel, or its id when it is not linked to a unit
    /// </summary>
    private string channelText(IChannel ch, int channelId)
    {
      if (ch == null) return Default.channel + " #" + channelId;
      // Finds the owning unit by reference in its Channels array. If no unit holds the channel,
      // the unit label is left out.
      UnitAbstract u = units.Find(x => Array.IndexOf(x.Channels, ch) >= 0);
      return (u == null ? "" : u.Label + " ") + Default.channel + " " + ch.ChannelNum + " " + ch.Name;
    }

    public void saveUnit()
    {
      Scene.SceneLabel = tbSceneLabel.Text;
      Scene.SceneGroup = (int) nudSceneGroup.Value;
      // Any other index, including -1 when nothing is selected, falls through to OnScene.
      switch (cbSceneType.SelectedIndex)
      {
        case 0:
          Scene.SceneType = HmiScene.SceneTypes.OnScene;
          break;
        case 1:
          Scene.SceneType = HmiScene.SceneTypes.ToggleScene;
          break;
        default:
          goto case 0;
      }

      // Timer type
      Scene.ExternTimeTable = null;
      // ExternTimeTable has already been cleared, so only the Extern mode keeps a file path. If no
      // radio button matches, including rbTimerOff, the final else stores NoTimer.
      if (rbRepeatExtern.Checked)
      {
        Scene.SceneTimer      = HmiScene.SceneTimes.Extern;
        Scene.ExternTimeTable = tbExternTimeTable.Text;
      }
      else
      if (rbRepeatSunrise.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.Sunrise;
      }
      else
      if (rbRepeatSunset.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.Sunset;
      }
      else
      if (rbTimerBoot.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.OnBoot;
      }
      else
      if (rbTimerRepeatDay.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.RepeatDay;
      }
      else
      if (rbTimerRepeatWeek.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.RepeatWeek;
      }
      else
      if (rbTimerRepeatYear.Checked)
      {
        Scene.SceneTimer = HmiScene.SceneTimes.RepeatYear;
      }
      else
      {
        Scene.SceneTimer = HmiScene.SceneTimes.NoTimer;
      }
      // Copied again so the scene and the editor's lists stay separate after saving. Later edits
      // need another save.
      Scene.OnTime = new List<DateTime>(times);
      Scene.Channels = copy(channels);
      // Raised only after every field of the scene has been written.
      OnSceneUpdated();
    }

    private void btnAddTime_Click(object sender, EventArgs e)
    {
      // Stores the picker's full DateTime, although the list shows only the weekday and the time.
      times.Add(dateTimePicker1.Value);
      loadLbTimes();
    }

    private void btnRemoveTime_Click(object sender, EventArgs e)
    {
      // The selected row index is also the list index, because loadLbTimes rebuilds the rows in
      // the order of times.
      if (lbTimeset.SelectedIndex >= 0) times.RemoveAt(lbTimeset.SelectedIndex);
      loadLbTimes();
    }

    /// <summary>
    /// Only the chosen path goes into the text box. The file is not read here.
    /// </summary>
    private void btnLoadExtern_Click(object sender, EventArgs e)
    {
      using (OpenFileDialog dlg = new OpenFileDialog())
        if (dlg.ShowDialog() == DialogResult.OK) tbExternTimeTable.Text = dlg.FileName;
    }

    private void btnChannelsAdd_Click(object sender, EventArgs e)
    {
      // Nothing happens when no channel is picked. The same channel may be added more than once.
      if (cbChannel.SelectedIndex < 0) return;
      // channelId is not set on the new entry. Only the Channel reference and the value are
      // stored.
      channels.Add(new SceneChannel { Channel = unitChannels[cbChannel.SelectedIndex], Value = (int) nudChannelValue.Value });
      loadLbChannels();
    }

    private void btnChannelsEdit_Click(object sender, EventArgs e)
    {
      // Changes only the value. To pick a different channel, remove the entry and add a new one.
      if (lbChannels.SelectedIndex >= 0) channels[lbChannels.SelectedIndex].Value = (int) nudChannelValue.Value;
      loadLbChannels();
    }

    private void btnChannelsRemove_Click(object sender, EventArgs e)
    {
      if (lbChannels.SelectedIndex >= 0) channels.RemoveAt(lbChannels.SelectedIndex);
      loadLbChannels();
    }

    private void btnReload_Click(object sender, EventArgs e)
    {
      reloadUnit();
    }

    private void btnSwitchSceneOn_CheckedChanged(object sender, EventArgs e)
    {
      
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      saveUnit();
    }

    private void rbTimer_CheckedChanged(object sender, EventArgs e)
    {
      disableTimerParameters();
    }

    /// <summary>
    /// The group number can be edited only for ON scenes. This handler also runs when reloadUnit
    /// sets SelectedIndex.
    /// </summary>
    private void cbSceneType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!disabled)
      {
        if (cbSceneType.SelectedIndex == 0) // ON-SCENE
        {
          nudSceneGroup.Enabled = true;
        }
        else
        if (cbSceneType.SelectedIndex == 1) // TOGGLE SCENE
        {
          nudSceneGroup.Enabled = false;
        }
      }
    }

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer's component container before the base control cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every timer radio button is wired to rbTimer_CheckedChanged. cbChannel uses DropDownList
    /// style, so its selected index is either -1 or a valid row.
    /// </summary>
    private void InitializeComponent()
    {
      this.rbTimerBoot = new RadioButton();
      this.btnSave = new Button();
      this.nudSceneGroup = new NumericUpDown();
      this.rbTimerOff = new RadioButton();
      this.btnReload = new Button();
      this.btnLoadExtern = new Button();
      this.cbSceneType = new ComboBox();
      this.label2 = new Label();
      this.tbExternTimeTable = new TextBox();
      this.groupBox2 = new GroupBox();
      this.btnChannelsRemove = new Button();
      this.btnChannelsEdit = new Button();
      this.btnChannelsAdd = new Button();
      this.lbChannels = new ListBox();
      this.btnRemoveTime = new Button();
      this.btnAddTime = new Button();
      this.rbRepeatExtern = new RadioButton();
      this.btnSwitchSceneOn = new CheckBox();
      this.rbRepeatSunrise = new RadioButton();
      this.rbRepeatSunset = new RadioButton();
      this.tbSceneLabel = new TextBox();
      this.rbTimerRepeatYear = new RadioButton();
      this.rbTimerRepeatWeek = new RadioButton();
      this.rbTimerRepeatDay = new RadioButton();
      this.dateTimePicker1 = new DateTimePicker();
      this.groupBox1 = new GroupBox();
      this.lbTimeset = new ListBox();
      this.label3 = new Label();
      this.label4 = new Label();
      this.label1 = new Label();
      this.nudButtonSpan = new NumericUpDown();
      this.cbChannel = new ComboBox();
      this.nudChannelValue = new NumericUpDown();
      ((ISupportInitialize) (this.nudSceneGroup)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((ISupportInitialize) (this.nudButtonSpan)).BeginInit();
      this.SuspendLayout();
      // 
      // rbTimerBoot
      // 
      this.rbTimerBoot.AutoSize = true;
      this.rbTimerBoot.Location = new Point(6, 45);
      this.rbTimerBoot.Name = "rbTimerBoot";
      this.rbTimerBoot.Size = new Size(96, 17);
      this.rbTimerBoot.TabIndex = 25;
      this.rbTimerBoot.TabStop = true;
      this.rbTimerBoot.Text = "Switch on boot";
      this.rbTimerBoot.UseVisualStyleBackColor = true;
      this.rbTimerBoot.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnSave.Location = new Point(322, 376);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new Size(75, 23);
      this.btnSave.TabIndex = 22;
      this.btnSave.Text = "Save";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      // 
      // nudSceneGroup
      // 
      this.nudSceneGroup.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.nudSceneGroup.Location = new Point(359, 14);
      this.nudSceneGroup.Name = "nudSceneGroup";
      this.nudSceneGroup.Size = new Size(38, 20);
      this.nudSceneGroup.TabIndex = 23;
      // 
      // rbTimerOff
      // 
      this.rbTimerOff.AutoSize = true;
      this.rbTimerOff.Location = new Point(6, 19);
      this.rbTimerOff.Name = "rbTimerOff";
      this.rbTimerOff.Size = new Size(159, 17);
      this.rbTimerOff.TabIndex = 24;
      this.rbTimerOff.TabStop = true;
      this.rbTimerOff.Text = "Do not switch scene on time";
      this.rbTimerOff.UseVisualStyleBackColor = true;
      this.rbTimerOff.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // btnReload
      // 
      this.btnReload.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btnReload.Location = new Point(3, 376);
      this.btnReload.Name = "btnReload";
      this.btnReload.Size = new Size(75, 23);
      this.btnReload.TabIndex = 21;
      this.btnReload.Text = "Reload";
      this.btnReload.UseVisualStyleBackColor = true;
      this.btnReload.Click += new EventHandler(this.btnReload_Click);
      // 
      // btnLoadExtern
      // 
      this.btnLoadExtern.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.btnLoadExtern.Location = new Point(304, 184);
      this.btnLoadExtern.MaximumSize = new Size(100, 20);
      this.btnLoadExtern.Name = "btnLoadExtern";
      this.btnLoadExtern.Size = new Size(84, 20);
      this.btnLoadExtern.TabIndex = 23;
      this.btnLoadExtern.Text = "Open file";
      this.btnLoadExtern.UseVisualStyleBackColor = true;
      this.btnLoadExtern.Click += new EventHandler(this.btnLoadExtern_Click);
      // 
      // cbSceneType
      // 
      this.cbSceneType.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.cbSceneType.FormattingEnabled = true;
      this.cbSceneType.Items.AddRange(new object[] {
                                                     "ON",
                                                     "TOGGLE"});
      this.cbSceneType.Location = new Point(247, 13);
      this.cbSceneType.Name = "cbSceneType";
      this.cbSceneType.Size = new Size(69, 21);
      this.cbSceneType.TabIndex = 20;
      this.cbSceneType.Text = "TOGGLE";
      this.cbSceneType.SelectedIndexChanged += new EventHandler(this.cbSceneType_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Location = new Point(210, 16);
      this.label2.Name = "label2";
      this.label2.Size = new Size(31, 13);
      this.label2.TabIndex = 19;
      this.label2.Text = "Type";
      // 
      // tbExternTimeTable
      // 
      this.tbExternTimeTable.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tbExternTimeTable.Location = new Point(131, 185);
      this.tbExternTimeTable.Name = "tbExternTimeTable";
      this.tbExternTimeTable.Size = new Size(167, 20);
      this.tbExternTimeTable.TabIndex = 22;
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.groupBox2.Controls.Add(this.btnChannelsRemove);
      this.groupBox2.Controls.Add(this.btnChannelsEdit);
      this.groupBox2.Controls.Add(this.btnChannelsAdd);
      this.groupBox2.Controls.Add(this.lbChannels);
      this.groupBox2.Controls.Add(this.cbChannel);
      this.groupBox2.Controls.Add(this.nudChannelValue);
      this.groupBox2.Location = new Point(3, 256);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(394, 114);
      this.groupBox2.TabIndex = 24;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Controlled channels";
      // 
      // btnChannelsRemove
      // 
      this.btnChannelsRemove.Location = new Point(313, 77);
      this.btnChannelsRemove.Name = "btnChannelsRemove";
      this.btnChannelsRemove.Size = new Size(75, 23);
      this.btnChannelsRemove.TabIndex = 3;
      this.btnChannelsRemove.Text = "Remove";
      this.btnChannelsRemove.UseVisualStyleBackColor = true;
      this.btnChannelsRemove.Click += new EventHandler(this.btnChannelsRemove_Click);
      // 
      // btnChannelsEdit
      // 
      this.btnChannelsEdit.Location = new Point(313, 48);
      this.btnChannelsEdit.Name = "btnChannelsEdit";
      this.btnChannelsEdit.Size = new Size(75, 23);
      this.btnChannelsEdit.TabIndex = 2;
      this.btnChannelsEdit.Text = "Edit";
      this.btnChannelsEdit.UseVisualStyleBackColor = true;
      this.btnChannelsEdit.Click += new EventHandler(this.btnChannelsEdit_Click);
      // 
      // btnChannelsAdd
      // 
      this.btnChannelsAdd.Location = new Point(313, 19);
      this.btnChannelsAdd.Name = "btnChannelsAdd";
      this.btnChannelsAdd.Size = new Size(75, 23);
      this.btnChannelsAdd.TabIndex = 1;
      this.btnChannelsAdd.Text = "Add";
      this.btnChannelsAdd.UseVisualStyleBackColor = true;
      this.btnChannelsAdd.Click += new EventHandler(this.btnChannelsAdd_Click);
      // 
      // lbChannels
      // 
      this.lbChannels.FormattingEnabled = true;
      this.lbChannels.Location = new Point(6, 47);
      this.lbChannels.Name = "lbChannels";
      this.lbChannels.Size = new Size(303, 56);
      this.lbChannels.TabIndex = 0;
      // 
      // cbChannel
      // 
      this.cbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbChannel.Location = new Point(6, 20);
      this.cbChannel.Name = "cbChannel";
      this.cbChannel.Size = new Size(245, 21);
      this.cbChannel.TabIndex = 4;
      // 
      // nudChannelValue
      // 
      this.nudChannelValue.Location = new Point(257, 20);
      this.nudChannelValue.Name = "nudChannelValue";
      this.nudChannelValue.Size = new Size(52, 20);
      this.nudChannelValue.TabIndex = 5;
      // 
      // btnRemoveTime
      // 
      this.btnRemoveTime.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.btnRemoveTime.Location = new Point(304, 118);
      this.btnRemoveTime.MaximumSize = new Size(100, 20);
      this.btnRemoveTime.Name = "btnRemoveTime";
      this.btnRemoveTime.Size = new Size(84, 20);
      this.btnRemoveTime.TabIndex = 21;
      this.btnRemoveTime.Text = "Remove";
      this.btnRemoveTime.UseVisualStyleBackColor = true;
      this.btnRemoveTime.Click += new EventHandler(this.btnRemoveTime_Click);
      // 
      // btnAddTime
      // 
      this.btnAddTime.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.btnAddTime.Location = new Point(304, 92);
      this.btnAddTime.MaximumSize = new Size(100, 20);
      this.btnAddTime.Name = "btnAddTime";
      this.btnAddTime.Size = new Size(84, 20);
      this.btnAddTime.TabIndex = 20;
      this.btnAddTime.Text = "Add";
      this.btnAddTime.UseVisualStyleBackColor = true;
      this.btnAddTime.Click += new EventHandler(this.btnAddTime_Click);
      // 
      // rbRepeatExtern
      // 
      this.rbRepeatExtern.AutoSize = true;
      this.rbRepeatExtern.Location = new Point(6, 186);
      this.rbRepeatExtern.Name = "rbRepeatExtern";
      this.rbRepeatExtern.Size = new Size(100, 17);
      this.rbRepeatExtern.TabIndex = 19;
      this.rbRepeatExtern.TabStop = true;
      this.rbRepeatExtern.Text = "Extern timetable";
      this.rbRepeatExtern.UseVisualStyleBackColor = true;
      this.rbRepeatExtern.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // btnSwitchSceneOn
      // 
      this.btnSwitchSceneOn.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnSwitchSceneOn.Appearance = Appearance.Button;
      this.btnSwitchSceneOn.AutoSize = true;
      this.btnSwitchSceneOn.Enabled = false;
      this.btnSwitchSceneOn.Location = new Point(244, 376);
      this.btnSwitchSceneOn.Name = "btnSwitchSceneOn";
      this.btnSwitchSceneOn.Size = new Size(68, 23);
      this.btnSwitchSceneOn.TabIndex = 25;
      this.btnSwitchSceneOn.Text = "Switch ON";
      this.btnSwitchSceneOn.UseVisualStyleBackColor = true;
      this.btnSwitchSceneOn.CheckedChanged += new EventHandler(this.btnSwitchSceneOn_CheckedChanged);
      // 
      // rbRepeatSunrise
      // 
      this.rbRepeatSunrise.AutoSize = true;
      this.rbRepeatSunrise.Location = new Point(6, 163);
      this.rbRepeatSunrise.Name = "rbRepeatSunrise";
      this.rbRepeatSunrise.Size = new Size(82, 17);
      this.rbRepeatSunrise.TabIndex = 18;
      this.rbRepeatSunrise.TabStop = true;
      this.rbRepeatSunrise.Text = "Sunrise time";
      this.rbRepeatSunrise.UseVisualStyleBackColor = true;
      this.rbRepeatSunrise.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // rbRepeatSunset
      // 
      this.rbRepeatSunset.AutoSize = true;
      this.rbRepeatSunset.Location = new Point(6, 140);
      this.rbRepeatSunset.Name = "rbRepeatSunset";
      this.rbRepeatSunset.Size = new Size(80, 17);
      this.rbRepeatSunset.TabIndex = 16;
      this.rbRepeatSunset.TabStop = true;
      this.rbRepeatSunset.Text = "Sunset time";
      this.rbRepeatSunset.UseVisualStyleBackColor = true;
      this.rbRepeatSunset.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // tbSceneLabel
      // 
      this.tbSceneLabel.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.tbSceneLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (238)));
      this.tbSceneLabel.Location = new Point(42, 13);
      this.tbSceneLabel.Name = "tbSceneLabel";
      this.tbSceneLabel.Size = new Size(162, 20);
      this.tbSceneLabel.TabIndex = 18;
      // 
      // rbTimerRepeatYear
      // 
      this.rbTimerRepeatYear.AutoSize = true;
      this.rbTimerRepeatYear.Location = new Point(6, 116);
      this.rbTimerRepeatYear.Name = "rbTimerRepeatYear";
      this.rbTimerRepeatYear.Size = new Size(110, 17);
      this.rbTimerRepeatYear.TabIndex = 15;
      this.rbTimerRepeatYear.TabStop = true;
      this.rbTimerRepeatYear.Text = "Repeat each year";
      this.rbTimerRepeatYear.UseVisualStyleBackColor = true;
      this.rbTimerRepeatYear.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // rbTimerRepeatWeek
      // 
      this.rbTimerRepeatWeek.AutoSize = true;
      this.rbTimerRepeatWeek.Location = new Point(6, 92);
      this.rbTimerRepeatWeek.Name = "rbTimerRepeatWeek";
      this.rbTimerRepeatWeek.Size = new Size(126, 17);
      this.rbTimerRepeatWeek.TabIndex = 14;
      this.rbTimerRepeatWeek.TabStop = true;
      this.rbTimerRepeatWeek.Text = "Repeat on weekdays";
      this.rbTimerRepeatWeek.UseVisualStyleBackColor = true;
      this.rbTimerRepeatWeek.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // rbTimerRepeatDay
      // 
      this.rbTimerRepeatDay.AutoSize = true;
      this.rbTimerRepeatDay.Location = new Point(6, 68);
      this.rbTimerRepeatDay.Name = "rbTimerRepeatDay";
      this.rbTimerRepeatDay.Size = new Size(106, 17);
      this.rbTimerRepeatDay.TabIndex = 13;
      this.rbTimerRepeatDay.TabStop = true;
      this.rbTimerRepeatDay.Text = "Repeat everyday";
      this.rbTimerRepeatDay.UseVisualStyleBackColor = true;
      this.rbTimerRepeatDay.CheckedChanged += new EventHandler(this.rbTimer_CheckedChanged);
      // 
      // dateTimePicker1
      // 
      this.dateTimePicker1.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.dateTimePicker1.CustomFormat = "ddd HH:mm:ss";
      this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
      this.dateTimePicker1.Location = new Point(304, 66);
      this.dateTimePicker1.Name = "dateTimePicker1";
      this.dateTimePicker1.Size = new Size(84, 20);
      this.dateTimePicker1.TabIndex = 8;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.nudButtonSpan);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.lbTimeset);
      this.groupBox1.Controls.Add(this.rbTimerBoot);
      this.groupBox1.Controls.Add(this.rbTimerOff);
      this.groupBox1.Controls.Add(this.btnLoadExtern);
      this.groupBox1.Controls.Add(this.tbExternTimeTable);
      this.groupBox1.Controls.Add(this.btnRemoveTime);
      this.groupBox1.Controls.Add(this.btnAddTime);
      this.groupBox1.Controls.Add(this.rbRepeatExtern);
      this.groupBox1.Controls.Add(this.rbRepeatSunrise);
      this.groupBox1.Controls.Add(this.rbRepeatSunset);
      this.groupBox1.Controls.Add(this.rbTimerRepeatYear);
      this.groupBox1.Controls.Add(this.rbTimerRepeatWeek);
      this.groupBox1.Controls.Add(this.rbTimerRepeatDay);
      this.groupBox1.Controls.Add(this.dateTimePicker1);
      this.groupBox1.Location = new Point(3, 41);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(394, 209);
      this.groupBox1.TabIndex = 17;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Switch scene on when...";
      // 
      // lbTimeset
      // 
      this.lbTimeset.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.lbTimeset.FormattingEnabled = true;
      this.lbTimeset.Location = new Point(131, 66);
      this.lbTimeset.Name = "lbTimeset";
      this.lbTimeset.Size = new Size(167, 82);
      this.lbTimeset.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Right)));
      this.label3.AutoSize = true;
      this.label3.Location = new Point(322, 17);
      this.label3.Name = "label3";
      this.label3.Size = new Size(36, 13);
      this.label3.TabIndex = 15;
      this.label3.Text = "Group";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new Point(3, 16);
      this.label4.Name = "label4";
      this.label4.Size = new Size(33, 13);
      this.label4.TabIndex = 27;
      this.label4.Text = "Label";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(275, 15);
      this.label1.Name = "label1";
      this.label1.Size = new Size(64, 13);
      this.label1.TabIndex = 26;
      this.label1.Text = "Button span";
      // 
      // nudButtonSpan
      // 
      this.nudButtonSpan.Location = new Point(345, 13);
      this.nudButtonSpan.Minimum = new decimal(new int[] {
                                                            1,
                                                            0,
                                                            0,
                                                            0});
      this.nudButtonSpan.Name = "nudButtonSpan";
      this.nudButtonSpan.Size = new Size(43, 20);
      this.nudButtonSpan.TabIndex = 27;
      this.nudButtonSpan.Value = new decimal(new int[] {
                                                          1,
                                                          0,
                                                          0,
                                                          0});
      // 
      // ControlScene
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.nudSceneGroup);
      this.Controls.Add(this.btnReload);
      this.Controls.Add(this.cbSceneType);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.btnSwitchSceneOn);
      this.Controls.Add(this.tbSceneLabel);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label4);
      this.MinimumSize = new Size(250, 300);
      this.Name = "ControlScene";
      this.Size = new Size(400, 402);
      ((ISupportInitialize) (this.nudSceneGroup)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((ISupportInitialize) (this.nudButtonSpan)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
