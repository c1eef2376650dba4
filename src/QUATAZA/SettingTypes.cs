/*
 * Declares enums for connectivity, power, speed and heading, mode of operation and the two inputs'
 * dry or wet type. It also declares a struct that carries the lclCOMArray and lclESNArray string
 * arrays.
 */
namespace QUATAZA
{
    /// <summary>
    /// Values are implicit, 0 through 6 in declaration order, so None is 4.
    /// </summary>
    public enum ConnectivityType
    {
        BeaconingOff,
        BeaconingOn,
        AirFinderOff,
        AirFinderOn,
        None,
        BLESensorOn,
        BLESensorOff
    };

    public enum Power_On_Off
    {
        PowerOn,
        PowerOff
    };

    public enum Speed_And_Heading
    {
        WithSpeedAndHeading,
        WithoutSpeedAndHeading
    };

    public enum Mode_Of_Operation
    {
        StandardW,
        StandardWO,
        SpeedAndHeading,
        Reduced,
        Theft
    };

    public enum Input1Type
    {
        Dry,
        Wet
    };

    public enum Input2Type
    {
        Dry,
        Wet
    };

    public struct COMSArray_LIStruct
    {
        public string[] lclCOMArray;
        /// <summary>
        /// Nothing in the struct keeps this array's length in step with lclCOMArray.
        /// </summary>
        public string[] lclESNArray;
    };
}
