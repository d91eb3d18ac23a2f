namespace CS_Ordinate_dim_function_Net_m035
{
   /// <summary>
   /// how the sloped part of an ordinate dimension note is given: by its angle, by its distance
   /// or (the dialog's second choice) by the sloped distance
   /// </summary>
   public enum OrdinateDimensionNoteType
   {
      ANGLE,
      DISTANCE,
      SLOPPED_DISTANCE
   }
}
