namespace CS.Base.Doc
{
    using System.Drawing;

    /// <summary>
    /// Folder keys passed to CSF.Get; CSFolder_End marks the end of the range.
    /// </summary>
    public enum CSFolder
    {
        CSRS = 0,
        CSRS_APP = 1,
        CSRS_User = 2,
        CSRS_Bot = 3,
        CSRS_APP_Bin = 4,
        CSRS_APP_Sys = 5,
        CSRS_APP_Gui = 6,
        CSRS_APP_MapLib = 7,
        CSRS_APP_Field = 8,
        CSFolder_End = 9,

        // Keys beyond the original range; CSF.Get gives each its own folder.
        Map = CSRS_APP_MapLib,
        Data,
        User,
        System,
        Maps,
        Temp,
        Server,
        SimInfo,
        GP,
        Field_Design,
        Def_AIRes,
        Settings,
        Rescue,
        Recipe,
        Pub,
        App,
        Config,
        UI,
        ServerData,
        MY_IMG,
        EnvPara,
        Doc,
        App_Data,
        AppPkgPath,
        ADC,
        UIRes,
        H,
        Field,
        DocumentPath,
        CS_FILE,
        Backup,
        APD,
    }

    public enum CSPlatform
    {
        Rescue = 1,
        Dance = 2,
        Math = 3,
        SDT = 4,
        ITravel = 5,
        CC5 = 6,
        LOGISTICS = 7
    }

    public delegate void Delegate_AppCamUpdate(Bitmap CamBMP, bool bCLone);

    public delegate void Delegate_StateMachineFormSatusUpdate(bool bActive);
}
