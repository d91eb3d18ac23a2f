/*
 * Records which drawing materials have been met and produces ordered material lists for dimension
 * lines. Materials are DL_Material values: 8 base materials followed by 9 openings.
 * AddHoleMaterial registers openings one after another by turning a running counter into the next
 * opening value. GetRegisterdMaterialsSequence returns the registered materials in a fixed order,
 * while GetSequencedDimlinesMaterials applies a ';'-separated ranking and then appends the
 * remaining materials. Reset clears the registrations between uses.
 */
using System;
using System.Collections.Generic;

namespace DrawTools.Core
{
    public class MaterialRegister
    {

        /// <summary>
        /// Registered materials, with no duplicates. Their order here is not used for output,
        /// because the sequence methods impose their own order.
        /// </summary>
        private List<DL_Material> MaterialRegisterList;

        /// <summary>
        /// The number of AddHoleMaterial calls since construction or the last Reset. The next hole
        /// gets enum value 8 plus this counter.
        /// </summary>
        private int HoleMaterialCounter;
        /// <summary>
        /// Must equal the number of entries returned by GetAllBaseMaterials, because the hole
        /// values, GetAllMaterials and the ranking limit are all derived from it.
        /// </summary>
        private int _baseMaterialCount;                 //currently 8

        public MaterialRegister()
        {
            MaterialRegisterList = new List<DL_Material>();
            HoleMaterialCounter = 0;
            _baseMaterialCount = 8;                     //available materials are 8
        }

        public void Reset()
        {
            // _baseMaterialCount is left as is; only the registrations and the hole counter start
            // over.
            MaterialRegisterList.Clear();
            HoleMaterialCounter = 0;
        }

        /// <summary>
        /// Returns the shared Logger, not a logger of its own.
        /// </summary>
        public Logger InformationLog
        {
            get { return Logger.GetInstance(); }
        }

        /// <summary>
        /// Retrieves the number of base materials that can be used by attributes.
        /// Counts the main materials beside the holes
        /// </summary>
        public int NumberBaseMaterials
        {
            get { return _baseMaterialCount; }
        }

        /// <summary>
        /// Retrieves the base materials that can be used by attributes.
        /// </summary>
        /// <returns>The list of base materials</returns>
        public List<DL_Material> GetAllBaseMaterials()
        {
            List<DL_Material> materialList = new List<DL_Material>();
            materialList.Add(DL_Material.STEEL);
            materialList.Add(DL_Material.STEEL_GROUP);
            materialList.Add(DL_Material.CONCRETE);
            materialList.Add(DL_Material.CONCRETE_GROUP);
            materialList.Add(DL_Material.OTHER);
            materialList.Add(DL_Material.OTHER_GROUP);
            materialList.Add(DL_Material.DISCONTINUITIES);
            materialList.Add(DL_Material.TOTALS);
            return materialList;
        }

        /// <summary>
        /// Retrieves the hole materials that can be used by attributes.
        /// </summary>
        /// <returns>The list of hole materials</returns>
        public List<DL_Material> GetAllHoleMaterials()
        {
            List<DL_Material> materialList = new List<DL_Material>();
            materialList.Add(DL_Material.OPENING_1);
            materialList.Add(DL_Material.OPENING_2);
            materialList.Add(DL_Material.OPENING_3);
            materialList.Add(DL_Material.OPENING_4);
            materialList.Add(DL_Material.OPENING_5);
            materialList.Add(DL_Material.OPENING_6);
            materialList.Add(DL_Material.OPENING_7);
            materialList.Add(DL_Material.OPENING_8);
            materialList.Add(DL_Material.OPENING_9);
            return materialList;
        }

        /// <summary>
        /// Retrieves the all materials that can be used by attributes.
        /// </summary>
        /// <returns>The list of base materials, hole materials, calculated materials</returns>
        public List<DL_Material> GetAllMaterials()
        {
            List<DL_Material> allMaterialList = new List<DL_Material>();
            // Takes the enum values in order: the base materials followed by all hole materials,
            // with the openings following from 8.
            int materialCount = _baseMaterialCount + GetAllHoleMaterials().Count;
            // With 8 base materials and 9 hole materials, this casts the values 0 through 16.
            for (int i = 0; i < materialCount; i++)
            {
                allMaterialList.Add((DL_Material)i);
            }
            return allMaterialList;
        }

        /// <summary>
        /// Gets the list of registered materials sequnced according to their registered sequence
        /// </summary>
        /// <returns></returns>
        public List<DL_Material> GetRegisterdMaterialsSequence()
        {
            // The order is fixed and does not depend on when materials were registered: base
            // materials other than DISCONTINUITIES and TOTALS, then the openings, then
            // DISCONTINUITIES and TOTALS. Example: registering TOTALS, then STEEL, then two holes
            // yields STEEL, the two openings, TOTALS.
            List<DL_Material> sequencedList = new List<DL_Material>();

            if (MaterialRegisterList.Contains(DL_Material.STEEL))
                sequencedList.Add(DL_Material.STEEL);

            if (MaterialRegisterList.Contains(DL_Material.STEEL_GROUP))
                sequencedList.Add(DL_Material.STEEL_GROUP);

            if (MaterialRegisterList.Contains(DL_Material.CONCRETE))
                sequencedList.Add(DL_Material.CONCRETE);

            if (MaterialRegisterList.Contains(DL_Material.CONCRETE_GROUP))
                sequencedList.Add(DL_Material.CONCRETE_GROUP);

            if (MaterialRegisterList.Contains(DL_Material.OTHER))
                sequencedList.Add(DL_Material.OTHER);

            if (MaterialRegisterList.Contains(DL_Material.OTHER_GROUP))
                sequencedList.Add(DL_Material.OTHER_GROUP);


            // Only opening values below 8 plus the counter are checked. An opening therefore
            // appears here only if it lies within the range that AddHoleMaterial has reached.
            if (HoleMaterialCounter > 0)
            {
                for (int i = 0; i < HoleMaterialCounter; i++)
                {
                    int testSum = _baseMaterialCount + i;
                    if (MaterialRegisterList.Contains((DL_Material)(testSum)))
                        sequencedList.Add((DL_Material)testSum);
                }
            }
            
            if (MaterialRegisterList.Contains(DL_Material.DISCONTINUITIES))
                sequencedList.Add(DL_Material.DISCONTINUITIES);
            
            if (MaterialRegisterList.Contains(DL_Material.TOTALS))
                sequencedList.Add(DL_Material.TOTALS);
            return sequencedList;
        }

        /// <summary>
        /// Each of the first NumberBaseMaterials ranking entries is a 1-based position mapped to
        /// enum value minus one. An entry that is not an integer makes Convert.ToInt32 throw.
        /// Afterwards every material from GetAllMaterials that is still missing is appended in enum
        /// order, so openings skipped because withHoles is false end up at the end. Example: "2;1"
        /// without the registration filter gives value 1, then 0, then 2 to 16.
        /// </summary>
        public List<DL_Material> GetSequencedDimlinesMaterials(string rankingString, bool onlyRegisteredMaterials, bool withHoles)
        {
            List<DL_Material> dimensioningList = new List<DL_Material>();
            // das Ranking ist ein Weg den vom DL ausgegebenen String in eine Reihenfolge der Maßlinien umzurechnen. Dabei müssen aber alle Zahlen belegt sein
            string[] ranking = rankingString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            // An empty ranking (the curved dimension lines pass "") gives the materials in enum order.
            {
                // Ranking entries beyond the eighth are ignored; a shorter ranking uses only the
                // entries it has.
                for (int i = 0; i < System.Math.Min(NumberBaseMaterials, ranking.Length); i++)
                {
                    int ag = Convert.ToInt32(ranking[i]);

                    // Rank 1 selects enum value 0, rank 2 selects value 1, and so on.
                    DL_Material current = (DL_Material)(ag - 1);

                    // Where DISCONTINUITIES is ranked, the openings are inserted just before it
                    // when withHoles is set.
                    if (current == DL_Material.DISCONTINUITIES)
                        AddDiscontinuitiesMaterials(ref dimensioningList, withHoles, onlyRegisteredMaterials);
                    else
                    {
                        if (onlyRegisteredMaterials)
                        {
                            if (IsRegistered(current))
                                dimensioningList.Add(current);
                        }
                        else
                            dimensioningList.Add(current);
                    }
                }

                // The Contains check keeps this fill-in step from adding a material that the
                // ranking already placed.
                List<DL_Material> materialList = GetAllMaterials();
                foreach (DL_Material material in materialList)
                {
                    if (!dimensioningList.Contains(material))
                    {
                        if (onlyRegisteredMaterials)
                        {
                            if (IsRegistered(material))
                                dimensioningList.Add(material);
                        }
                        else
                            dimensioningList.Add(material);
                    }
                }
            }

            return dimensioningList;
        }

        /// <summary>
        /// Appends the openings in OPENING_1 to OPENING_9 order when withHoles is set, and then
        /// DISCONTINUITIES itself. When onlyRegisteredMaterials is set, unregistered ones are left
        /// out. The list is changed in place.
        /// </summary>
        private void AddDiscontinuitiesMaterials(ref List<DL_Material> dimensioningList, bool withHoles, bool onlyRegisteredMaterials)
        {
            if (dimensioningList == null)
                return;
            if (withHoles)
            {
                if (onlyRegisteredMaterials)
                {
                    if (IsRegistered(DL_Material.OPENING_1))
                        dimensioningList.Add(DL_Material.OPENING_1);
                    if (IsRegistered(DL_Material.OPENING_2))
                        dimensioningList.Add(DL_Material.OPENING_2);
                    if (IsRegistered(DL_Material.OPENING_3))
                        dimensioningList.Add(DL_Material.OPENING_3);
                    if (IsRegistered(DL_Material.OPENING_4))
                        dimensioningList.Add(DL_Material.OPENING_4);
                    if (IsRegistered(DL_Material.OPENING_5))
                        dimensioningList.Add(DL_Material.OPENING_5);
                    if (IsRegistered(DL_Material.OPENING_6))
                        dimensioningList.Add(DL_Material.OPENING_6);
                    if (IsRegistered(DL_Material.OPENING_7))
                        dimensioningList.Add(DL_Material.OPENING_7);
                    if (IsRegistered(DL_Material.OPENING_8))
                        dimensioningList.Add(DL_Material.OPENING_8);
                    if (IsRegistered(DL_Material.OPENING_9))
                        dimensioningList.Add(DL_Material.OPENING_9);
                }
                else
                {
                    dimensioningList.Add(DL_Material.OPENING_1);
                    dimensioningList.Add(DL_Material.OPENING_2);
                    dimensioningList.Add(DL_Material.OPENING_3);
                    dimensioningList.Add(DL_Material.OPENING_4);
                    dimensioningList.Add(DL_Material.OPENING_5);
                    dimensioningList.Add(DL_Material.OPENING_6);
                    dimensioningList.Add(DL_Material.OPENING_7);
                    dimensioningList.Add(DL_Material.OPENING_8);
                    dimensioningList.Add(DL_Material.OPENING_9);
                }
            }
            if (onlyRegisteredMaterials)
            {
                if (IsRegistered(DL_Material.DISCONTINUITIES))
                    dimensioningList.Add(DL_Material.DISCONTINUITIES);
            }
            else
                dimensioningList.Add(DL_Material.DISCONTINUITIES);
        }

        /// <summary>
        /// Registers the given material once.
        /// </summary>
        /// <param name="mat"></param>
        public void RegisterMaterial(DL_Material mat)
        {
            // Registering an already registered material does nothing.
            if(!MaterialRegisterList.Contains(mat))
                MaterialRegisterList.Add(mat);
        }

        public void AddHoleMaterial( )
        {

            // The first call registers value 8, the first opening; the second call registers value
            // 9, and so on.
            int testSum = _baseMaterialCount + HoleMaterialCounter;
            RegisterMaterial((DL_Material)testSum);
            HoleMaterialCounter++;
        }

        public bool IsRegistered(DL_Material mat)
        {
            return MaterialRegisterList.Contains(mat);
        }
    }
}
