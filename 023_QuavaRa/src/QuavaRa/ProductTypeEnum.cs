namespace QuavaRa
{
    /// <summary>
    /// Product types of the precast elements, read as an integer user property of the concrete
    /// part; the element/roof slab is the lattice girder slab.
    /// </summary>
    public enum ProductTypeEnum
    {
        LATTICE_GIRDER_SLAB,
        DOUBLE_WALL_1ST,
        DOUBLE_WALL_2ND,
        PRESTRESSED_SLAB,
        SOLID_FLOOR,
        SOLID_WALL,
        HOLLOW_FLOOR,
        SANDWICH_ELEMENT,
        BRICK_FLOOR,
        BRICK_WALL,
        FACADE_ELEMENT,
        ZERO_WALL_1ST,
        ZERO_WALL_2ND,
        THERMO_WALL_1ST,
        THERMO_WALL_2ND,
        LIGHT_WEIGHT_CONCRETE_FULL_THICKNESS_FLOOR,
        LIGHT_WEIGHT_CONCRETE_SOLID_FLOOR,
        ISOLATING_SLAB,
        GENERIC_MULTI_LAYER_ELEMENT,
        SILO_SLAB,
        CONSTRUCTIONAL_PART,
        ELEMENT_ROOF_SLAB = LATTICE_GIRDER_SLAB
    }
}
