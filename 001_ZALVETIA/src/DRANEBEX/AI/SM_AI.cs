using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace DRANEBEX.AI
{
    /// <summary>
    /// Marked for serialization; the public parameterless constructor lets XmlSerializer create an
    /// instance before filling its public fields. The private Sensors and Actions lists are not
    /// written, because XmlSerializer only handles public members.
    /// </summary>
    [Serializable]
    public class SM_AI
    {
        List<ParameterDesp> Sensors ;
        List<ParameterDesp> Actions ;
        public int MotherBoardType;
        public int MotorConfigType ; //0: fulfilled PWM , 1: E00 OCTOPUS KBT 2: E03
        /// <summary>
        /// MANAGE GLOBAL variables
        /// </summary>
        [XmlArray("Varibles")]
        [XmlArrayItem("GVar", typeof(VariableDesp))]
        public List<VariableDesp> GVariables; 

        public  MotherBoard_Interface MB_Interface;

        /// <summary>
        /// Static, so every SM_AI shares one value. XmlSerializer skips static fields, so loading a
        /// saved file never restores it.
        /// </summary>
        public static  int tree_max_depth; //0-> depth= 1

        public string TeamName;
        public string TeamID;

        /// <summary>
        /// MANAGE NODES (states, actions, transitions)
        /// </summary>
        [XmlArray("SM States")]
        [XmlArrayItem("State", typeof(SM_State))]
        public List<SM_State> States;

        /// <summary>
        /// The constructor leaves this null and Init points it at Nodes0. After that, XmlSerializer
        /// writes the same nodes under both element names.
        /// </summary>
        [XmlArray("SM Nodes")] //xmlArray= element name
        [XmlArrayItem("Node", typeof(SM_Node))] //XmlItem= name of child item
        public List<SM_Node> Nodes; //multiple root 
        /// <summary>
        /// These seven node lists are serialized separately, and the constructor creates each one
        /// empty. HasAdvStatements scans them in order from 0 to 6.
        /// </summary>
        [XmlArray("SM Nodes0")]
        [XmlArrayItem("Node0", typeof(SM_Node))]
        public List<SM_Node> Nodes0;
        [XmlArrayItem("Node1", typeof(SM_Node))]
        [XmlArray("SM Nodes1")]
        public List<SM_Node> Nodes1;
        [XmlArrayItem("Node2", typeof(SM_Node))]
        [XmlArray("SM Nodes2")]
        public List<SM_Node> Nodes2;
        [XmlArrayItem("Node3", typeof(SM_Node))]
        [XmlArray("SM Nodes3")]
        public List<SM_Node> Nodes3;
        [XmlArrayItem("Node4", typeof(SM_Node))]
        [XmlArray("SM Nodes4")]
        public List<SM_Node> Nodes4;
        [XmlArrayItem("Node5", typeof(SM_Node))]
        [XmlArray("SM Nodes5")]
        public List<SM_Node> Nodes5;
        [XmlArray("SM Nodes6")]
        [XmlArrayItem("Node6", typeof(SM_Node))]
        public List<SM_Node> Nodes6;


        public string ProjectName;
        public string ProjectFolder;
        public string RobotID;
        public string AIVersion;
        public int iProLanID; //default 0:C# 1:PrL 2:ASM TOPS20 2000
        public string AdvFunction;
        public string funcLoopStart;
        public string funcGameStart;
        public int IRD_Threshold1;
        public int IRD_Threshold2;


        /// <summary>
        /// AI PARSER: Defined words in programming language
        /// </summary>
        [XmlArray("DefinedWords")]
        [XmlArrayItem("Word", typeof(string))]
        public List<string> DefinedWords; //includes defined word (C#, data type...hardcoded)


        
       
        /// <summary>
        /// Every list except Nodes gets an empty instance, so callers can add to them at once.
        /// ProjectName and ProjectFolder start as empty strings, while AdvFunction, funcGameStart,
        /// funcLoopStart and the team fields stay null.
        /// </summary>
        public SM_AI()
        {//constructor   
            MotherBoardType = 0;
            MotorConfigType = 0;
            GVariables = new List<VariableDesp>();
            MB_Interface = new  MotherBoard_Interface ();

           // This runs on every construction, including the one XmlSerializer makes when loading.
           // Creating any SM_AI therefore resets the depth seen by all existing instances to 3.
           tree_max_depth = 3; //0- >16; sets depth for testing new transtions

            States = new List<SM_State>();
            Nodes = null ;           
            Nodes0 = new List<SM_Node>();
            Nodes1 = new List<SM_Node>();
            Nodes2 = new List<SM_Node>();
            Nodes3 = new List<SM_Node>();
            Nodes4 = new List<SM_Node>();
            Nodes5 = new List<SM_Node>();
            Nodes6 = new List<SM_Node>();
            
            ProjectName = "";
            ProjectFolder = "";
            RobotID = "123456";

            DefinedWords = new List<string>();

             
            

        }//end of constructor
        /// <summary>
        /// Call this after construction to fill DefinedWords and set Nodes. It appends without
        /// checking, so a second call adds every word again: a list of N words grows to 2N entries.
        /// </summary>
        public void Init()
        {
            // Project identifiers such as AILoop, OnTimer and SetGameID come first, followed by C#
            // keywords. Together they make up the reserved list stored in DefinedWords.
            string[] word_list = new string[]
            {
                "MySMS",
                "OtherRob_SMS",
                "OtherRob_PositionX",
                "OtherRob_PositionY",
                "ObjState",
                "ObjPositionX",
                "ObjPositionY",
                "ObjDuration",
                "AILoop",
                "Main",
                "main",
                "OnTimer",
                "SetGameID",
                "GetGameID",

                "abstract","event","new","struct","as","explicit","null","switch","base","extern","object","this",
                "bool","false","operator","throw","break","finally","out","true","byte","fixed","override","try",
                "case","float","params","typeof","catch","for","private","uint","char","foreach","protected","ulong",
                "checked","goto","public","unchecked","class","if","readonly","unsafe","const","implicit","ref","ushort",
                "continue","in","return","using","decimal","int","sbyte","virtual","default","interface","sealed","volatile",
                "delegate","internal","short","void","do","is","sizeof","while","double","lock","stackalloc","else","long",
                "static","enum","namespace","string"
            };
            
            for (int i = 0; i < (word_list.Length ); i++)
            {                
              this.DefinedWords.Add(word_list[i]);                
            }

            // This assigns the reference, not a copy, so Nodes and Nodes0 become one list. Adding
            // a node through Nodes also puts it in Nodes0.
            Nodes = Nodes0;

            // This replaces the constructor's empty strings with null, so code that reads these
            // fields after Init must handle null.
            this.ProjectName = null;
            this.ProjectFolder = null;
        }
        //Checks whether any state or node holds advanced statements
        public bool HasAdvStatements()
        {        
            if (States != null && States.Count > 0)
            {
                // Each entry must be non-null, because s.Adv_State is read without a check.
                foreach (SM_State s in States)
                {
                    if (s.Adv_State != null && s.Adv_State.Length > 0)
                    {
                        return true;
                    }
                }
            }
                        
            // Nodes is not scanned on its own; after Init it is the same list as Nodes0, so its
            // nodes are covered here.
            if (Nodes0 != null && Nodes0.Count > 0)
            {
                foreach (SM_Node m in Nodes0)
                {
                    // Every node needs a non-null State and Action; a node missing either throws
                    // NullReferenceException here instead of being skipped.
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes1 != null && Nodes1.Count > 0)
            {
                foreach (SM_Node m in Nodes1)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes2 != null && Nodes2.Count > 0)
            {
                foreach (SM_Node m in Nodes2)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes3 != null && Nodes3.Count > 0)
            {
                foreach (SM_Node m in Nodes3)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes4 != null && Nodes4.Count > 0)
            {
                foreach (SM_Node m in Nodes4)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes5 != null && Nodes5.Count > 0)
            {
                foreach (SM_Node m in Nodes5)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            if (Nodes6 != null && Nodes6.Count > 0)
            {
                foreach (SM_Node m in Nodes6)
                {
                    if ((m.State.Adv_State != null && m.State.Adv_State.Length > 0) ||
                        (m.Action.Adv_Action != null && m.Action.Adv_Action.Length > 0)
                        )
                    {
                        return true;
                    }
                }
            }
            // This is reached only when no state or node has advanced text. Non-empty game-start
            // or loop-start code is enough on its own to return true.
            if (this.funcGameStart != null && this.funcGameStart.Length > 0)
            {
                return true;
            }
            if (this.funcLoopStart != null && this.funcLoopStart.Length > 0)
            {
                return true;
            }
            // The result is also false when every list is null or empty and both function strings
            // are null or "".
            return false;
        }

    }//end of SM
}
