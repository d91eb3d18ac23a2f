/*
 * Holds one user-defined attribute as a name, a type code (0 text, 1 integer, 2 double), a value
 * and a connection category, together with a usable flag that gates all reading and writing. Each
 * constructor clears the flag whenever the plugin reports an input as its default value or the
 * input is empty. The constructor that takes a part assigns originPart last, and that setter reads
 * the attribute's current value from the part. WriteAttribute later stores udaValue on a given
 * part, converting it according to the type code.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using pelnovel;

namespace CS_Brick_wall_splitting_Net_m033
{
    public class UDAdata
    {

        /// <summary>
        /// The integer codes from the plugin map in a different order from the enum: 0 is Walls, 1
        /// is Beams, 2 is WallsAndBeams, and any other non-default code is Embeds. All is set only
        /// by the second and third constructors.
        /// </summary>
        public enum ConnectedWith
        {
            Beams,
            Walls,
            WallsAndBeams,
            Embeds,
            All
        };

        private Part m_originPart;
        private string m_udaValue;
        private string m_udaName;
        private int m_udaType;
        private UDAdata.ConnectedWith m_connectWith;
        private bool m_isUsable;

        public string udaName 
        {
            get
            {
                return m_udaName;
            }
           
            protected set
            {
                m_udaName = value;
            }
        }

        public int udaType
        {
            get
            {
                return m_udaType;
            }

            protected set
            {
                m_udaType = value;
            }
        }

        public string udaValue
        {
            get 
            {
                return m_udaValue;
            }
            set 
            {
                m_udaValue = value;
            }
        }

        public ConnectedWith connectWith
        {
            get
            {
                return m_connectWith;
            }

            protected set
            {
                m_connectWith = value;
            }
        }

        public Part originPart
        {
            get
            {
                return m_originPart;
            }

            // The read happens only when the part is non-null and the object is still usable.
            // Unlike the other properties, the value is read here rather than passed in.
            set
            {
                m_originPart = value;

                if (m_originPart != null)
                {
                    if (isUsable)
                    {
                        string val = string.Empty;

                        // A type code other than 0, 1 or 2 leaves val empty, so the check below
                        // turns the object unusable. For example, a udaType of 3 can never be
                        // written.
                        if (udaType == 0)
                        {
                            m_originPart.GetUserProperty(udaName, ref val);
                        }
                        else
                        {
                            if (udaType == 1)
                            {
                                int val_i = 0;
                                m_originPart.GetUserProperty(udaName, ref val_i);
                                val = val_i.ToString();
                            }
                            else
                            {
                                if (udaType == 2)
                                {
                                    double val_d = 0;
                                    m_originPart.GetUserProperty(udaName, ref val_d);
                                    val = val_d.ToString();
                                }
                            }
                        }

                        udaValue = val;

                        // Integer and double reads always yield a non-empty number string, so only
                        // the text type or an unknown type code can clear the flag here.
                        if (udaValue == string.Empty)
                        {
                            isUsable = false;
                        }
                    }
                }
            }
        }

        public bool isUsable
        {
            get
            {
                return m_isUsable;
            }

            protected set
            {
                m_isUsable = value;
            }
        }

        public UDAdata(string inputUdaName, int inputUdaType, string inputUdaValue, int inputConnectWith, CSBrickWallSplittingPlugin plugin)
        {
            udaName = inputUdaName;
            udaType = inputUdaType;
            udaValue = inputUdaValue;
            originPart = null;
            isUsable = true;

            // Each check below can only clear the flag, so any single default or empty input
            // disables the object.
            if (plugin.IsDefaultValue(udaName) || (udaName == string.Empty))
            {
                isUsable = false;
            }

            if (plugin.IsDefaultValue(udaType))
            {
                isUsable = false;
            }

            if (plugin.IsDefaultValue(udaValue) || (udaValue == string.Empty))
            {
                isUsable = false;
            }

            // When the connection code is the plugin default, connectWith keeps the field's zero
            // value, which is Beams, the first enum member.
            if (plugin.IsDefaultValue(inputConnectWith))
            {
                isUsable = false;
            }
            else
            {
                if (inputConnectWith == 0)
                {
                    connectWith = UDAdata.ConnectedWith.Walls;
                }
                else
                {
                    if (inputConnectWith == 1)
                    {
                        connectWith = UDAdata.ConnectedWith.Beams;
                    }
                    else
                    {
                        if (inputConnectWith == 2)
                        {
                            connectWith = UDAdata.ConnectedWith.WallsAndBeams;
                        }
                        else
                        {
                            connectWith = UDAdata.ConnectedWith.Embeds;
                        }
                    }
                }
            }
        }

        public UDAdata(string inputUdaName, int inputUdaType, CSBrickWallSplittingPlugin plugin, Part part)
        {
            udaName = inputUdaName;
            udaType = inputUdaType;
            connectWith = UDAdata.ConnectedWith.All;
            isUsable = true;

            if (plugin.IsDefaultValue(udaName) || (udaName == string.Empty))
            {
                isUsable = false;
            }

            if (plugin.IsDefaultValue(udaType))
            {
                isUsable = false;
            }

            // This is assigned after the usability checks, so the setter reads from the part only
            // when the name and type passed.
            originPart = part;
        }

        /// <summary>
        /// The type is fixed to text. The position string is stored only when the name is usable;
        /// otherwise udaValue stays null.
        /// </summary>
        public UDAdata(string inputUdaName, CSBrickWallSplittingPlugin plugin, string position)
        {
            udaName = inputUdaName;
            udaType = 0;
            connectWith = UDAdata.ConnectedWith.All;

            originPart = null;
            isUsable = true;

            if (plugin.IsDefaultValue(udaName) || (udaName == string.Empty))
            {
                isUsable = false;
            }
            else
            {
                udaValue = position;
            }            
        }

        //Wrapper function that is responsible for writing properety to given tekla part
        public void WriteAttribute(Part part)
        {
            // An unusable object writes nothing. A type code outside 0 to 2 matches no case, so
            // nothing is written for it either.
            if (isUsable)
            {
                switch (udaType)
                {
                    case 0:
                        part.SetUserProperty(udaName, udaValue);
                        break;

                    case 1:
                        try
                        {
                            // If the value cannot be converted, the exception is swallowed and the
                            // attribute is silently not written. For example, "12" is stored as
                            // 12, while "abc" throws and is skipped.
                            int val = Convert.ToInt32(udaValue);
                            part.SetUserProperty(udaName, val);        
                        }
                        catch
                        {
                        }
                        break;

                    case 2:
                        try
                        {
                            double val = Convert.ToDouble(udaValue);
                            part.SetUserProperty(udaName, val);            
                        }
                        catch
                        {
                        }
                        break;
                }
            }
        }
    }
}
