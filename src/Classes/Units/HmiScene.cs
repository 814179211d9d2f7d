/*
 * Holds one scene's settings for XML serialization: label, group, order, type, timer mode, an
 * external time table name, a list of on-times and the channel values the scene sets. Scalar
 * settings are written as attributes and the two lists as wrapped elements (OnTimes/OnTime and
 * Channels/Channel). The parent-screen and button-span fields are excluded from serialization. The
 * constructor creates both lists empty, so callers and ToString can use them straight away.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace PEX2.Classes.Units
{
    [Serializable]
    public class HmiScene
    {

        private string sceneLabel;
        private int sceneGroup;
        private int sceneOrder;
        private SceneTypes sceneType;
        private SceneTimes sceneTimes;
        private string externTimeTable;
        private List<DateTime> onTime;
        private List<SceneChannel> channels;
        private HmiScreen _parentScreen;
        private int buttonSpan;

        [XmlAttribute("SceneLabel")]
        public string SceneLabel { get => sceneLabel; set => sceneLabel = value; }

        [XmlAttribute("SceneGroup")]
        public int SceneGroup { get => sceneGroup; set => sceneGroup = value; }

        [XmlAttribute("SceneOrder")]
        public int SceneOrder { get => sceneOrder; set => sceneOrder = value; }

        [XmlAttribute("SceneType")]
        public SceneTypes SceneType { get => sceneType; set => sceneType = value; }

        [XmlAttribute("SceneTimer")]
        public SceneTimes SceneTimer { get => sceneTimes; set => sceneTimes = value; }

        [XmlElement("ExternTimeTable")]
        public string ExternTimeTable { get => externTimeTable; set => externTimeTable = value; }

        [XmlArray("OnTimes"), XmlArrayItem("OnTime")]
        public List<DateTime> OnTime { get => onTime; set => onTime = value; }

        [XmlArray("Channels"), XmlArrayItem("Channel")]
        public List<SceneChannel> Channels { get => channels; set => channels = value; }

        [XmlIgnore]
        private HmiScreen parentScreen { get => _parentScreen; set => _parentScreen = value; }
        [XmlIgnore]
        private int ButtonSpan { get => buttonSpan; set => buttonSpan = value; }

        /// <summary>
        /// Both lists start empty, so a new scene can be counted, shown and filled without null
        /// checks.
        /// </summary>
        public HmiScene()
        {
            Channels = new List<SceneChannel>();
            OnTime = new List<DateTime>();
        }

        public override string ToString()
        {
            // OnScene shows the group after "Group:", and any other type shows it right after
            // "TOGGLE" with no separator. For label Hall, group 2 and three on-times this gives
            // "Hall, Group:2 (3)" or "Hall, TOGGLE2 (3)".
            if (SceneType == SceneTypes.OnScene)
            {
                return SceneLabel + ", Group:" + SceneGroup + " (" + OnTime.Count + ")";
            }
            else
            {
                return SceneLabel + ", TOGGLE" + SceneGroup + " (" + OnTime.Count + ")";
            }
        }

        /// <summary>
        /// How a scene's timer is triggered; XmlSerializer writes the member name into the
        /// SceneTimer attribute.
        /// </summary>
        public enum SceneTimes
        {
            NoTimer,
            OnBoot,
            RepeatDay,
            RepeatWeek,
            RepeatYear,
            Sunset,
            Sunrise,
            Extern
        }

        public enum SceneTypes
        {
            OnScene,
            ToggleScene
        }


    }
}
