/*
 * Categories an option can be placed in; AbstractGeneralOption uses Extra by default.
 */
namespace ZalsaLia.Options
{
    public enum OptionGroupEnum
    {
        Integrations,
        Extra,
        Applications,
        Prerequisites,
        GalsaVel
    }
}
