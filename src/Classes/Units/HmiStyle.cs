/*
 * Defines the serializable look of a screen, plus a condition that compares a channel's value
 * against a threshold. HmiStyle keeps its colors as Color values that the serializer skips. It
 * exposes them instead through string properties that convert to and from HTML hex form, and it
 * writes Rows and Cols only for the fixed rows/columns layout. HmiCondition stores the channel id
 * and threshold for serialization, while the linked channel object is held separately and read by
 * ToString to show the channel's name.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class HmiStyle
    {

        Color foregroundColor;
        Color backgroundColor;

        [XmlIgnore]
        public Color ForegroundColor { get => foregroundColor; set => foregroundColor = value; }
        [XmlIgnore]
        public Color BackgroundColor { get => backgroundColor; set => backgroundColor = value; }

        Color textColor;
        [XmlIgnore]
        public Color TextColor { get => textColor; set => textColor = value; }

        public enum ScreenLayoutStyles
        {
            Default,
            FixedRowsCols,
            BackgroundImage
        }

        public enum ButtonStyles
        {
            Raised,
            Flat,
            NoBorder
        }

        private ScreenLayoutStyles screenLayoutStyle;
        private ButtonStyles buttonStyle;
        private int buttonRows, buttonCols;
        private string backgroundImage;

        [XmlAttribute("Layout")]
        public ScreenLayoutStyles ScreenLayoutStyle { get => screenLayoutStyle; set => screenLayoutStyle = value; }

        [XmlAttribute("ButtonStyle")]
        public ButtonStyles ButtonStyle { get => buttonStyle; set => buttonStyle = value; }

        [XmlAttribute("Rows")]
        public int ButtonRows { get => buttonRows; set => buttonRows = value; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeButtonRows by naming convention to decide whether to
        /// write Rows. For Default or BackgroundImage layouts the attribute is left out, so on load
        /// ButtonRows keeps its default of 0. ShouldSerializeButtonCols below does the same for
        /// Cols.
        /// </summary>
        public bool ShouldSerializeButtonRows()
        {
            if (ScreenLayoutStyle == ScreenLayoutStyles.FixedRowsCols) return true;
            return false;
        }

        [XmlAttribute("Cols")]
        public int ButtonCols { get => buttonCols; set => buttonCols = value; }

        public bool ShouldSerializeButtonCols()
        {
            if (ScreenLayoutStyle == ScreenLayoutStyles.FixedRowsCols) return true;
            return false;
        }

        [XmlElement("BackgroundImage")]
        public string BackgroundImage { get => backgroundImage; set => backgroundImage = value; }

        /// <summary>
        /// Colors reach the XML only through these string properties, because the Color properties
        /// themselves carry XmlIgnore.
        /// </summary>
        [XmlAttribute("BackgroundColor")]
        public string BackgroundColorHtml
        {
            get { return toHtml(BackgroundColor); }
            set { BackgroundColor = fromHtml(value); }
        }

        [XmlAttribute("ForegroundColor")]
        public string ForegroundColorHtml
        {
            get { return toHtml(ForegroundColor); }
            set { ForegroundColor = fromHtml(value); }
        }

        [XmlAttribute("TextColor")]
        public string TextColorHtml
        {
            get { return toHtml(TextColor); }
            set { TextColor = fromHtml(value); }
        }

        /// <summary>
        /// Writes red, green and blue as two-digit uppercase hex and drops alpha; for example
        /// R=255, G=128, B=0 becomes "#FF8000".
        /// </summary>
        private String toHtml(Color c)
        {
            return String.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }
        /// <summary>
        /// ColorTranslator.FromHtml also accepts named colors, so a hand-edited file may hold names
        /// as well as hex codes.
        /// </summary>
        private Color fromHtml(String s)
        {
            return ColorTranslator.FromHtml(s);
        }
    }

    [Serializable]
    public class HmiCondition
    {
        private int channelId;
        private int channelMinValue;
        private ConditionTypes conditionType;
        private string label;

        [XmlAttribute("ChannelId")]
        public int ChannelId { get => channelId; set => channelId = value; }

        [XmlAttribute("ChannelMinValue")]
        public int ChannelMinValue { get => channelMinValue; set => channelMinValue = value; }

        [XmlAttribute("ConditionType")]
        public ConditionTypes ConditionType { get => conditionType; set => conditionType = value; }

        [XmlAttribute("Label")]
        public string Label { get => label; set => label = value; }

        /// <summary>
        /// Resolved channel object, not serialized; only ChannelId is stored in the XML.
        /// </summary>
        private IChannel _channel;
        [XmlIgnore]
        public IChannel channel { get => _channel; set => _channel = value; }

        /// <summary>
        /// Shows "null" when no channel is linked. The normal type prints "&gt;=" and inversed
        /// prints "&lt;", so a condition labeled Dark on channel Lux with minimum 50 reads "Dark
        /// (Lux &gt;= 50)" or "Dark (Lux &lt; 50)".
        /// </summary>
        public override string ToString()
        {
            String a = "null";
            if (channel != null) a = channel.Name;
            if (ConditionType == ConditionTypes.normal)
            {
                return Label + " (" + a + " >= " + ChannelMinValue + ")";
            }
            else
            {
                return Label + " (" + a + " < " + ChannelMinValue + ")";
            }
        }

        public enum ConditionTypes
        {
            normal,
            inversed
        }
    }
}
