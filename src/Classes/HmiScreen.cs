/*
 * Holds one HMI screen: a label and an order, the scenes shown on it, optional conditions and a
 * style, all mapped to XML attributes and elements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class HmiScreen
    {
        string label;
        int order;

        [XmlAttribute("Label")]
        public string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }

        [XmlAttribute("Order")]
        public int Order
        {
            get { return this.order; }
            set { this.order = value; }
        }
        
        List<HmiScene> scenes;
        List<HmiCondition> conditions;
        HmiStyle style;

        [XmlArray("HmiScenes")]
        [XmlArrayItem("HmiScene")]
        public List<HmiScene> Scenes
        {
            get { return this.scenes; }
            set { this.scenes = value; }
        }

        /// <summary>
        /// Serialized as repeated Conditions elements with no wrapper, unlike Scenes, which sit
        /// inside an HmiScenes element.
        /// </summary>
        [XmlElement("Conditions")]
        public List<HmiCondition> Conditions
        {
            get { return this.conditions; }
            set { this.conditions = value; }
        }

        [XmlElement("Style")]
        public HmiStyle Style
        {
            get { return this.style; }
            set { this.style = value; }
        }
        
        /// <summary>
        /// Only the two lists are created here; Style stays null until it is set or loaded.
        /// </summary>
        public HmiScreen()
        {
            this.Scenes = new List<HmiScene>();
            this.Conditions = new List<HmiCondition>();
        }


        /// <summary>
        /// Shows the label and the scene count; for example, a screen labelled Main with three
        /// scenes and one condition gives "Main (3), with conditions".
        /// </summary>
        public override string ToString()
        {
            if (conditions.Count > 0)
                return label + " (" + scenes.Count + "), with conditions";
            else
                return label + " (" + scenes.Count + ")";
        }



    }
}
