/// <summary>
/// Application ID a control program sends with each robot command: its own app ID + 1000. KS2 is the
/// default (app ID 0). The editions that turn on the top camera (RSU, DSU, KCU, KSU) have no sender in
/// this code base; they stand outside 1000..1099 so no NorleFen app ID reaches them, and below 2000
/// (2000..2999 is the balance robot, Cam_CS).
/// </summary>
public enum MSG_AppID
{
    KS2 = 1000,
    RSU = 1105,
    DSU = 1203,
    KCU = 1300,
    KSU = 1301
}
