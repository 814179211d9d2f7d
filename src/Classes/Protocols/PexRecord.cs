using System;
using System.Text;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Classes.Protocols
{
    /// <summary>
    /// A unit record of the PEX bus: one line in the PEX1 (.zar) unit format.
    /// Read with Project's line loaders, written with their inverse.
    /// </summary>
    public static class PexRecord
    {
        /// <summary>PER610 function codes of the record, in code order</summary>
        private static readonly PERChannelFunction[] per610Functions = { PERChannelFunction.NoAction, PERChannelFunction.Coded,
            PERChannelFunction.Relay, PERChannelFunction.SystemOn, PERChannelFunction.Run, PERChannelFunction.Direction,
            PERChannelFunction.DelayedOff, PERChannelFunction.DelayedOn, PERChannelFunction.RunDc, PERChannelFunction.Pulse };

        /// <summary>Dimmer function codes of the record, in code order</summary>
        private static readonly DimmerChannelFunction[] dimmerFunctions = { DimmerChannelFunction.NoAction, DimmerChannelFunction.Toggle,
            DimmerChannelFunction.SolidState, DimmerChannelFunction.Dimmer, DimmerChannelFunction.ThreeButton, DimmerChannelFunction.Fluorescent, DimmerChannelFunction.OneButton };

        /// <summary>
        /// Each name must also be a UnitTypeEnum member, since parse converts it with Enum.Parse.
        /// </summary>
        private static readonly string[] dimmerTypes = { "PED108", "PED202", "PEF200", "PET102", "PET105", "PEA208" };

        /// <summary>
        /// Makes a new unit of the record's type from the record; a type the loaders do not know gives a UnitUnknown
        /// </summary>
        /// <exception cref="PexBusException">The record is malformed</exception>
        public static UnitAbstract parse(string record)
        {
            try
            {
                // A record starts with a five-character Id and a six-character type. A record
                // shorter than eleven characters throws here and is reported as a PexBusException.
                string type = record.Substring(5, 6);
                if (type == "PER610") return Project.loadPER610Old(record);
                if (type == "PEF150") return Project.loadPEF150Old(record);
                if (Array.IndexOf(dimmerTypes, type) >= 0)
                    return Project.loadDimmerOld(record, (UnitTypeEnum)Enum.Parse(typeof(UnitTypeEnum), type));
                UnitUnknown unit = new UnitUnknown(type);
                unit.Id = record.Substring(0, 5);
                return unit;
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentOutOfRangeException || ex is OverflowException)
            {
                // The quoted part is clipped to the record length, so a short record cannot throw
                // again here.
                throw new PexBusException(String.Format(Exceptions.BusLoadingUnitNotReadCorrectly2,
                    record.Substring(0, Math.Min(11, record.Length)), ex.Message));
            }
        }

        /// <summary>
        /// Writes the unit as a record that parse reads back to the same values
        /// </summary>
        /// <exception cref="NotSupportedException">The unit type has no record format</exception>
        public static string write(UnitAbstract unit)
        {
            char firmware = firmwareChar(unit.Firmware);
            // parse reads the type at offset 5, so Id must be exactly five characters for the
            // record to read back.
            StringBuilder sb = new StringBuilder(unit.Id + unit.UnitType + firmware);
            // Filter is stored in steps of 20 and LongPress in steps of 100, one digit each.
            // Filter 60 gives "3" and LongPress 250 gives "2"; anything past 9 steps clips to 9.
            sb.Append(num(unit.Bank, 1)).Append(num(unit.Filter / 20, 1)).Append(num(unit.LongPress / 100, 1));
            if (unit is UnitPER610)
            {
                // firmware 1.11 and newer (but ':') has a time unit digit per channel: 0 s and tenths, 1 min:s, 2 h:min
                bool timeUnit = !Char.IsDigit(firmware) && firmware != ':';
                foreach (UnitPER610Channel ch in ((UnitPER610)unit).ChannelsPer610)
                {
                    TimeSpan t = ch.time;
                    sb.Append(num(ch.Address, 2)).Append(Math.Max(0, Array.IndexOf(per610Functions, ch.channelFunction)));
                    // Under 1000 s, 12.5 s gives "012", "5", the pair digit, and "0" when
                    // timeUnit. With timeUnit, 1500 s gives "25", "00", pair, "1", and 150 min
                    // gives "02", "30", pair, "2". Without timeUnit, 1000 s or more clips to
                    // "999".
                    if (!timeUnit || t.TotalSeconds < 1000) sb.Append(num((int)t.TotalSeconds, 3) + num(t.Milliseconds / 100, 1) + num(ch.channelPair, 1) + (timeUnit ? "0" : ""));
                    else if (t.TotalMinutes < 100) sb.Append(num((int)t.TotalMinutes, 2) + num(t.Seconds, 2) + num(ch.channelPair, 1) + "1");
                    else sb.Append(num((int)t.TotalHours, 2) + num(t.Minutes, 2) + num(ch.channelPair, 1) + "2");
                    sb.Append(name(ch.Name));
                }
            }
            else if (unit is UnitPEF150)
            {
                UnitPEF150 pef = (UnitPEF150)unit;
                if (pef.AllowsChangeButtonsChannel()) sb.Append("00");
                for (int i = 0; i < pef.ChannelsDimmer.Length; i++)
                {
                    UnitPEF150Channel ch = pef.unitPEF150Channel[i];
                    // Only the first two channels are full dimmer channels. The rest carry the
                    // address as a tens and a units digit, with the tens written as a letter when
                    // disabled: address 23 gives "23", or "B3" when disabled. Twelve zeros and the
                    // name follow.
                    if (i < 2) appendDimmerChannel(sb, ch);
                    else sb.Append((ch.enabled ? num(ch.Address / 10, 1) : ((char)('@' + ch.Address / 10)).ToString())
                        + num(ch.Address % 10, 1) + "000000000000" + name(ch.Name));
                }
            }
            else if (unit is UnitDimmerAbstract)
                foreach (DimmerChannel ch in ((UnitDimmerAbstract)unit).ChannelsDimmer) appendDimmerChannel(sb, ch);
            else
                throw new NotSupportedException(String.Format(Exceptions.UnitTypeNotRecognized1, unit.UnitType));
            return sb.ToString();
        }

        private static void appendDimmerChannel(StringBuilder sb, DimmerChannel ch)
        {
            // shortFade is split into two digits of whole seconds and one digit of tenths: 3.5
            // gives "03" then "5".
            sb.Append(num(ch.Address, 2)).Append(Math.Max(0, Array.IndexOf(dimmerFunctions, ch.channelFunction)))
              .Append(num(ch.minVal, 2)).Append(num(ch.interVal, 2)).Append(num(ch.maxVal, 2))
              .Append(num((int)ch.shortFade, 2)).Append(num((int)((ch.shortFade - (int)ch.shortFade) * 10), 1))
              .Append(num(ch.longFade, 2)).Append(name(ch.Name));
        }

        /// <summary>Inverse of Project.readFirmware: "1.0n" '0'+n, "1.nn" '0'+nn (':' is 1.10), "2.n" '@'+n</summary>
        private static char firmwareChar(string firmware)
        {
            // A null firmware writes as "1.00". "1.05" gives '5', "1.10" gives ':' and "2.0" gives
            // '@'. Firmware must be major.minor with numeric parts.
            string[] parts = (firmware ?? "1.00").Split('.');
            return (char)((Int32.Parse(parts[0]) >= 2 ? '@' : '0') + Int32.Parse(parts[1]));
        }

        /// <summary>The value in the given number of digits, clipped to fit</summary>
        private static string num(int value, int digits)
        {
            // num(123, 2) gives "99", num(-4, 2) gives "00", num(7, 3) gives "007".
            return Math.Max(0, Math.Min(value, (int)Math.Pow(10, digits) - 1)).ToString("D" + digits);
        }

        private static string name(string name)
        {
            return (name ?? "").PadRight(22).Substring(0, 22);
        }
    }
}
