// Build A's names for present enums, joined here instead of renaming every call site.
global using _g444 = ConversionNoteKind;
global using Copyright_LorriVik_g2761 = ConversionCommentType;
global using _g1380 = JavaStreamType;
global using _g1198 = DotNetInterfaceKind;
global using Copyright_LorriVik_g406 = CollectionKind;
global using _g409 = PrimitiveTypeCode;
global using TypeUsage = _g787;
global using _g408 = MemberCategory;
