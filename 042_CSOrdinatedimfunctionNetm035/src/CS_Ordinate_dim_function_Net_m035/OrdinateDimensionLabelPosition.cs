namespace CS_Ordinate_dim_function_Net_m035
{
   /// <summary>
   /// where the dimension value label sits on the note line
   /// </summary>
   public enum OrdinateDimensionLabelPosition
   {
      TOP,
      BOTTOM,
      MIDDLE
   }
}
