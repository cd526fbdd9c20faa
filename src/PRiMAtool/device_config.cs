using System.Windows.Forms;

namespace PRiMAtool
{
    /// <summary>
    /// Device class (for wireless)
    /// </summary>
    public enum WlDevClass
    {
        /// <summary>
        /// default, error
        /// </summary>
        UNDEF = 0x00,
        /// <summary>
        /// result/state is detector class
        /// </summary>
        /// <remarks>e. g. all motion-detectors, door contacts, etc...</remarks>
        DETECTOR = 1,
        /// <summary>
        /// device belongs to keypad class
        /// </summary>
        /// <remarks>e. g. all keypads, keyfobs, panic buttons</remarks>
        KEYPAD = 2,
        /// <summary>
        /// device type belongs to a class of sirennes/deterrents
        /// </summary>
        SIREN = 3,
        /// <summary>
        /// device type belongs to a class of relay products
        /// </summary>
        RELAY = 4,
        /// <summary>
        /// device type belongs to repeater group 
        /// </summary>
        REPEATER = 5
    };
    /// <summary>
    /// device type for wireless devices
    /// </summary>
    public enum WlDevType{
        /// <summary>
        /// Values are implicit from UNDEF = 0; appending keeps existing numbers, while inserting
        /// shifts every later type.
        /// </summary>
        UNDEF = 0x00,
        EVOPIR,
        EVODOOR,
        EVOFLOOD,
        EVOSMOKE,
        EVOKPD,
        EVOKPDBASIC,
        EVORTX,
        EVOSOUND,
        EVOSWITCH,
        EVOPIRDT,
        EVODOORSHOX,
        EVOPIRCRT,
        EVOKPDPLUS,
        EVOKPDLED,
        /// <summary>
        /// device type is relay most general (G1/G2/G3)
        /// </summary>
        EVOREL, 
        /// <summary>
        /// EVOROL and EVOSOKT follow EVOREL and take the next two numbers after it.
        /// </summary>
        EVOROL,
        EVOSOKT
    };
}
