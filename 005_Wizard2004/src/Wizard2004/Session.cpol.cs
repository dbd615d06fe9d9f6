namespace Wizard2004
{
   public partial class Session
   {
      /// <summary>
      /// Hidden-string helper of the product texts: gives the number's text.
      /// </summary>
      public static string GetProductKeyString(int id)
      {
         return id.ToString();
      }
   }
}
