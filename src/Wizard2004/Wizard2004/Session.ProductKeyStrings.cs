namespace Wizard2004
{
   public partial class Session
   {
      /// <summary>
      /// Hidden-string helper of the product texts: gives a placeholder, "h" and the number.
      /// </summary>
      public static string GetProductKeyString(int id)
      {
         return "h" + id.ToString();
      }
   }
}
