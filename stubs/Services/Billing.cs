// Stand-in for the app store's billing service, which can't be had here. Every purchase and every
// restore answers unpaid.
public class Billing
{
  public static Billing Service = new Billing();

  public virtual bool Purchase(string product) => false;

  public virtual bool Restore(string product) => false;
}
