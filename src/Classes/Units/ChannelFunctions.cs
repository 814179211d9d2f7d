/*
 * Lists the function codes that a dimmer channel and a PER channel can be set to.
 */
using System.Xml.Serialization;
using PEX2;
using PEX2.Classes.Units;
using PEX2.Classes;

namespace PEX2.Classes.Units
{
    #region Data pro Dimmer's channels
      /// <summary>
      /// Available channel functions of PEA's channels
      /// </summary>
      public enum DimmerChannelFunction
      {
          NoAction = 0,
          Toggle = 1,
          SolidState = 2,
          Dimmer = 3,
          ThreeButton = 4,
          OneButton = 5,
          Fluorescent = 6,
          InvalidFunction = 10
      }
    #endregion
       #region Data pro PER's functions...
    public enum PERChannelFunction
    {
        NoAction = 0,
        /// <summary>
        /// Coded is 9 though it is listed second, so each value comes from its number, not its
        /// place in the list; both enums use 10 for an invalid function.
        /// </summary>
        Coded = 9,
        Relay = 1,
        SystemOn = 2,
        Run = 3,
        Direction = 4,
        DelayedOff = 5,
        DelayedOn = 6,
        RunDc = 7,
        Pulse = 8,
        InvalidFunction = 10

    }
    #endregion
  
}
