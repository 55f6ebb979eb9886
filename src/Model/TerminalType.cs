/*
 * Terminal kinds, with UNKNOWN at -1 apart from known values 0–2.
 */
namespace PCtool.Model
{
    public enum TerminalType
    {
        UNKNOWN = -1,

        ROOM_MONITOR = 0,

        DOOR_STATION = 1,

        LOBBY_STATION = 2
    }
}
