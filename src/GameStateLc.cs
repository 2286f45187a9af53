/// <summary>
/// Enumerates seven top-level game states, with NONE first and so numbered zero.
/// </summary>
public enum GameStateLc
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER,
    MORE
}
