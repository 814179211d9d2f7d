using System;
using System.Linq;
using PEX2.Classes;

namespace PEX2
{
    #region open project...

    /// <summary>
    /// Delegate for open project
    /// </summary>
    /// <param name="path">Path for opening</param>
    public delegate void openProjectDlg(string path);
   
    #endregion


    #region tree view...

    /// <summary>
    /// Select Treeview item in the TabMenu
    /// </summary>
    /// <param name="obj">Item for selection</param>
    public delegate void selectTabDlg(object obj);
    /// <summary>
    /// Reload whole Treeview in the TabMenu
    /// </summary>    
    public delegate void reloadTreeListDlg();

    #endregion

    #region templates editor...

    /// <summary>
    /// Set connection status in TabMenu
    /// </summary>
    /// <param name="connectionStatus"></param>    
    public delegate void setConnectionStatusDlg(bool connectionStatus);

    #endregion
}

namespace PEX2.Classes
{
    #region public...

    #region progress info...
    
    /// <summary>
    /// Dialog for displaying progress style.
    /// </summary>
    /// <param name="progress">Progress info to be displayed</param>
    /// <param name="valuePerCent">Some progress depends on numeric value per cent. When set to -1 than it has no influence. Else It is average of some loaded cent. </param>
    public delegate void ProgressInfoDlg(string progress, int valuePerCent);
    #endregion

    #region add status message...

    /// <summary>
    /// Delegate for adding a status messages
    /// </summary>
    /// <param name="message">Message to be displayed</param>
    /// <param name="moreInformation">Some more information</param>
    /// <param name="type">message type</param>    
    public delegate void addStatusMessageDelegate(string message, string moreInformation, statusMessageType type);
    #endregion

    #region add monitoring line...

    /// <summary>
    /// Delegate for adding a monitoring linę
    /// </summary>
    /// <param name="log">Message to be displayed</param>    
    public delegate void LbMonitorAddDlg(string log);

    #endregion

    #endregion
    #region Enums...
    public enum statusMessageType
    {
        /// <summary>
        /// Success is 0, so an unset statusMessageType field reads as Success.
        /// </summary>
        Success = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        ProgramError = 4,
        SilentWarning = 5,
        SilentError = 6
    }

    /// <summary>
    /// Additional information type.
    /// </summary>
    public enum CommandType
    {
        log = 0,
        failed = 1,
        received = 2,
        sent = 3,

    }

    #region Settings
    /// <summary>
    /// Available language versions
    /// </summary>
    public enum language
    {
        /// <summary>
        /// English is 0, so an unset language reads as English.
        /// </summary>
        English = 0,Czech = 1,German = 2, French  = 3
    }
    /// <summary>
    /// Determines what kind of value is stored in the Address value in the IChannel
    /// </summary>
    public enum addressType
    {
        Garralin = 0,
        Cue = 1
    }
    /// <summary>
    /// Determines whether asking for something
    /// </summary>
    public enum yesNoAsk
    {
        /// <summary>
        /// ask is 0, so an unset field asks rather than assuming yes or no.
        /// </summary>
        ask = 0,
        yes = 1,
        no = 2
    }
    /// <summary>
    /// How to load units from the live bus
    /// </summary>
    public enum PexBusLoadingStyle
    {
        /// <summary>
        /// Old style of PEX bus loading (BDE1FF....)
        /// </summary>
        Old = 0,
        /// <summary>
        /// New style of PEX bus loading (Q1OC, Q1IA / N1OC, N1IA ....)
        /// </summary>
        New = 1,
        /// <summary>
        /// Records for both PEX bus style
        /// </summary>
        Both = 2
    }

    public enum synchronizationDirection
    {
        /// <summary>
        /// Unknown is 0, so an unset field reads as Unknown.
        /// </summary>
        Unknown = 0, keepProjectData = 1, OverwriteFromBus = 2,  OverwriteUnitsOnBus = 3
    }
    public enum SortDirection
    {
        /// <summary>
        /// Each key has Asc then Desc, so Asc is even and value ^ 1 flips direction, e.g. LabelAsc
        /// 2 ^ 1 = LabelDesc 3.
        /// </summary>
        idAsc = 0,
        idDesc = 1,
        LabelAsc = 2,
        LabelDesc = 3
    }
    #endregion
    #region Protocol
    /// <summary>
    /// Port parity used for serial connection
    /// </summary>
    public enum portParity
    {
        /// <summary>
        /// Only two parities are listed, and an unset field reads as Even.
        /// </summary>
        Even = 0,
        Odd = 1
    }

    /// <summary>
    /// Predefined protocol types
    /// </summary>
    public enum protocolType
    {
        PEX = 0,
        PexOverIP = 1,
        Dali = 2
    }

    /// <summary>
    /// Selects baud rate
    /// </summary>
    public enum baudRate
    {
        /// <summary>
        /// The number is a list index, not the rate: Bd9600 is 2, and rates fall as values rise.
        /// </summary>
        Bd19200 = 0,
        Bd14400 = 1,
        Bd9600 = 2,
        Bd4800 = 3,
        Bd2400 = 4
    }

    #endregion
    #region Unit...
    /// <summary>
    /// Represents type (model) of PEXbus unit
    /// </summary>
    public enum UnitTypeEnum
    {
        // Actual units
        PEA208 = 0,
        PEC25 = 1,
        PED108 = 2,
        PED202 = 3,
        PEE120 = 4,
        PEF150 = 5,
        PEF200 = 6,
        PER610 = 7,
        PES03 = 8,
        PET102 = 9,
        PET105 = 10,
        PEW200 = 11,
        HmiVipexI = 12,
        /// <summary>
        /// Unknown is 13, not 0, so an unset field reads as PEA208.
        /// </summary>
        Unknown = 13
    }
    #endregion
    #region PEX controller
    /// <summary>
    /// Light level commands for channels and groups.
    /// </summary>
    public enum LightLevel
    {
        /// <summary>
        /// Each All command is 3 above its single form: AllOn 3 = On 0 + 3, AllFade 5 = Fade 2 + 3.
        /// </summary>
        On = 0, Off = 1, Fade = 2, AllOn = 3, AllOff = 4, AllFade = 5
    }    
    #endregion

    #endregion

}
