namespace DRASAFEN.Dialogs.Options
{
    /// <summary>
    /// IMU type ids; 0 means that no IMU is known.
    /// </summary>
    public enum IMUType
    {
        DELPHI = 1,
        CPT7_LN200,
        CPT7_STIM300
    }
}
