/*
 * Kinds of payment scene, numbered from 1, so the default zero matches none.
 */
namespace RenraTia.Education;

public enum PaymentScene
{
    Native = 1,
    H5 = 2,
    Jsapi = 3
}
