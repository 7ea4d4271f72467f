/// <summary>
/// Game speed multiplier of the speed buttons (变速).
/// </summary>
public class UI_BIANSU
{
    public static float SU = 1;
}
