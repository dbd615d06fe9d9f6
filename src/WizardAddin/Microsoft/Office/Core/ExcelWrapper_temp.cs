using System;
using System.Linq;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The GUID and the full type name in TypeIdentifier let the runtime treat this local copy as
    /// the same type as the Office interop enum. Changing either string, or renaming the enum,
    /// breaks that type equivalence. The same rule applies to every enum in this file.
    /// msoColorTypeMixed = -2 is a value the host reports, for example when the elements read
    /// together do not share one color type. It is a state to test for, not a color to assign. No
    /// member has the value 0, so default(MsoColorType) is not a named member.
    /// </summary>
    public enum MsoColorType
    {

        // Summary:
        //     Mixed color type.
        msoColorTypeMixed = -2,
        //
        // Summary:
        //     Red-green-blue (RGB) color.
        msoColorTypeRGB = 1,
        //
        // Summary:
        //     Scheme color.
        msoColorTypeScheme = 2,
        //
        // Summary:
        //     Cyan-magenta-yellow-black (CMYK) color.
        msoColorTypeCMYK = 3,
        //
        // Summary:
        //     Color Management System (CMS) calibrated color.
        msoColorTypeCMS = 4,
        //
        // Summary:
        //     Ink-jet color.
        msoColorTypeInk = 5,
    }
    /// <summary>
    /// msoFillMixed = -2 is reported when the elements read together do not share one fill type;
    /// test for it rather than assigning it. The remaining values start at 1, so
    /// default(MsoFillType), which is 0, is not a named member. Check for that value before acting
    /// on a fill type that was never set.
    /// </summary>
    public enum MsoFillType
    {

        // Summary:
        //     Mixed fill.
        msoFillMixed = -2,
        //
        // Summary:
        //     Solid fill.
        msoFillSolid = 1,
        //
        // Summary:
        //     Patterned fill.
        msoFillPatterned = 2,
        //
        // Summary:
        //     Gradient fill.
        msoFillGradient = 3,
        //
        // Summary:
        //     Textured fill.
        msoFillTextured = 4,
        //
        // Summary:
        //     Background fill.
        msoFillBackground = 5,
        //
        // Summary:
        //     Picture fill.
        msoFillPicture = 6,
    }

    /// <summary>
    /// msoFlipHorizontal is 0, so a default-initialised MsoFlipCmd means a horizontal flip, not "no
    /// flip".
    /// </summary>
    public enum MsoFlipCmd
    {
        //
        // Summary:
        //     Horizontal.
        msoFlipHorizontal = 0,
        //
        // Summary:
        //     Vertical.
        msoFlipVertical = 1,
    }
    /// <summary>
    /// These values start at 1, so 0 is not a valid theme font index; cast from an integer only
    /// after checking its range.
    /// </summary>
    public enum MsoFontLanguageIndex
    {

        // Summary:
        //     Latin font associated with the Latin Theme Font type.
        msoThemeLatin = 1,
        //
        // Summary:
        //     Font associated with the Complex Script Theme Font type.
        msoThemeComplexScript = 2,
        //
        // Summary:
        //     East Asian Font associated with the East Asian Theme Font type.
        msoThemeEastAsian = 3,
    }
    /// <summary>
    /// msoHorizontalAnchorMixed = -2 covers several anchors, no anchor, or an anchor that cannot be
    /// determined. Handle it as its own case rather than as a horizontal position. The value 0 has
    /// no name in this enum.
    /// </summary>
    public enum MsoHorizontalAnchor
    {

        // Summary:
        //     Either multiple anchors or no anchor, or anchor behavior that can't be determined.
        msoHorizontalAnchorMixed = -2,
        //
        // Summary:
        //     No anchor.
        msoAnchorNone = 1,
        //
        // Summary:
        //     Center anchor.
        msoAnchorCenter = 2,
    }
    /// <summary>
    /// msoEditingAuto is 0 and is therefore also the default value of this type.
    /// </summary>
    public enum MsoEditingType
    {

        // Summary:
        //     Auto formatting.
        msoEditingAuto = 0,
        //
        // Summary:
        //     Corner formatting.
        msoEditingCorner = 1,
        //
        // Summary:
        //     Smooth formatting.
        msoEditingSmooth = 2,
        //
        // Summary:
        //     Symmetric formatting.
        msoEditingSymmetric = 3,
    }
    public enum MsoLanguageID
    {

        // Summary:
        //     Mixed language ID.
        msoLanguageIDMixed = -2,
        //
        // Summary:
        //     Language ID not set.
        msoLanguageIDNone = 0,
        //
        // Summary:
        //     Proofing disabled.
        msoLanguageIDNoProofing = 1024,
        //
        // Summary:
        //     Afrikaans.
        msoLanguageIDAfrikaans = 1078,
        //
        // Summary:
        //     Albanian.
        msoLanguageIDAlbanian = 1052,
        //
        // Summary:
        //     Amharic.
        msoLanguageIDAmharic = 1118,
        //
        // Summary:
        //     Arabic-Algeria.
        msoLanguageIDArabicAlgeria = 5121,
        //
        // Summary:
        //     Arabic-Bahrain.
        msoLanguageIDArabicBahrain = 15361,
        //
        // Summary:
        //     Arabic-Egypt.
        msoLanguageIDArabicEgypt = 3073,
        //
        // Summary:
        //     Arabic-Iraq.
        msoLanguageIDArabicIraq = 2049,
        //
        // Summary:
        //     Arabic-Jordan.
        msoLanguageIDArabicJordan = 11265,
        //
        // Summary:
        //     Arabic-Kuwait.
        msoLanguageIDArabicKuwait = 13313,
        //
        // Summary:
        //     Arabic-Lebanon.
        msoLanguageIDArabicLebanon = 12289,
        //
        // Summary:
        //     Arabic-Libya.
        msoLanguageIDArabicLibya = 4097,
        //
        // Summary:
        //     Arabic-Morocco.
        msoLanguageIDArabicMorocco = 6145,
        //
        // Summary:
        //     Arabic-Oman.
        msoLanguageIDArabicOman = 8193,
        //
        // Summary:
        //     Arabic-Qatar.
        msoLanguageIDArabicQatar = 16385,
        //
        // Summary:
        //     Arabic.
        msoLanguageIDArabic = 1025,
        //
        // Summary:
        //     Arabic-Syria.
        msoLanguageIDArabicSyria = 10241,
        //
        // Summary:
        //     Arabic-Tunisia.
        msoLanguageIDArabicTunisia = 7169,
        //
        // Summary:
        //     Arabic-U.A.E.
        msoLanguageIDArabicUAE = 14337,
        //
        // Summary:
        //     Arabic-Yemen.
        msoLanguageIDArabicYemen = 9217,
        //
        // Summary:
        //     Armenian.
        msoLanguageIDArmenian = 1067,
        //
        // Summary:
        //     Assamese.
        msoLanguageIDAssamese = 1101,
        //
        // Summary:
        //     Azeri-Cyrillic.
        msoLanguageIDAzeriCyrillic = 2092,
        //
        // Summary:
        //     Azeri-Latin.
        msoLanguageIDAzeriLatin = 1068,
        //
        // Summary:
        //     Basque.
        msoLanguageIDBasque = 1069,
        //
        // Summary:
        //     Belarusian.
        msoLanguageIDByelorussian = 1059,
        //
        // Summary:
        //     Bengali.
        msoLanguageIDBengali = 1093,
        //
        // Summary:
        //     Bosnian.
        msoLanguageIDBosnian = 4122,
        //
        // Summary:
        //     Bosnian-Cyrillic.
        msoLanguageIDBosnianBosniaHerzegovinaCyrillic = 8218,
        //
        // Summary:
        //     Bosnian-Latin.
        msoLanguageIDBosnianBosniaHerzegovinaLatin = 5146,
        //
        // Summary:
        //     Bulgarian.
        msoLanguageIDBulgarian = 1026,
        //
        // Summary:
        //     Burmese.
        msoLanguageIDBurmese = 1109,
        //
        // Summary:
        //     Catalan.
        msoLanguageIDCatalan = 1027,
        //
        // Summary:
        //     Chinese-Hong Kong SAR.
        msoLanguageIDChineseHongKongSAR = 3076,
        //
        // Summary:
        //     Chinese-Macao SAR.
        msoLanguageIDChineseMacaoSAR = 5124,
        //
        // Summary:
        //     Chinese-China.
        msoLanguageIDSimplifiedChinese = 2052,
        //
        // Summary:
        //     Chinese-Singapore.
        msoLanguageIDChineseSingapore = 4100,
        //
        // Summary:
        //     Chinese-Taiwan.
        msoLanguageIDTraditionalChinese = 1028,
        //
        // Summary:
        //     Cherokee.
        msoLanguageIDCherokee = 1116,
        //
        // Summary:
        //     Croatian.
        msoLanguageIDCroatian = 1050,
        //
        // Summary:
        //     Czech.
        msoLanguageIDCzech = 1029,
        //
        // Summary:
        //     Danish.
        msoLanguageIDDanish = 1030,
        //
        // Summary:
        //     Divehi.
        msoLanguageIDDivehi = 1125,
        //
        // Summary:
        //     Dutch-Belgium.
        msoLanguageIDBelgianDutch = 2067,
        //
        // Summary:
        //     Dutch.
        msoLanguageIDDutch = 1043,
        //
        // Summary:
        //     Bhutan.
        msoLanguageIDDzongkhaBhutan = 2129,
        //
        // Summary:
        //     Edo.
        msoLanguageIDEdo = 1126,
        //
        // Summary:
        //     English-Australia.
        msoLanguageIDEnglishAUS = 3081,
        //
        // Summary:
        //     English-Belize.
        msoLanguageIDEnglishBelize = 10249,
        //
        // Summary:
        //     English-Canada.
        msoLanguageIDEnglishCanadian = 4105,
        //
        // Summary:
        //     English-Caribbean.
        msoLanguageIDEnglishCaribbean = 9225,
        //
        // Summary:
        //     English-Indonesia.
        msoLanguageIDEnglishIndonesia = 14345,
        //
        // Summary:
        //     English-Ireland.
        msoLanguageIDEnglishIreland = 6153,
        //
        // Summary:
        //     English-Jamaica.
        msoLanguageIDEnglishJamaica = 8201,
        //
        // Summary:
        //     English-New Zealand.
        msoLanguageIDEnglishNewZealand = 5129,
        //
        // Summary:
        //     English-Philippines.
        msoLanguageIDEnglishPhilippines = 13321,
        //
        // Summary:
        //     English-South Africa.
        msoLanguageIDEnglishSouthAfrica = 7177,
        //
        // Summary:
        //     English-Trinidad.
        msoLanguageIDEnglishTrinidadTobago = 11273,
        //
        // Summary:
        //     English-United Kingdom.
        msoLanguageIDEnglishUK = 2057,
        //
        // Summary:
        //     English-United States.
        msoLanguageIDEnglishUS = 1033,
        //
        // Summary:
        //     English-Zimbabwe.
        msoLanguageIDEnglishZimbabwe = 12297,
        //
        // Summary:
        //     Estonian.
        msoLanguageIDEstonian = 1061,
        //
        // Summary:
        //     Faeroese.
        msoLanguageIDFaeroese = 1080,
        //
        // Summary:
        //     Farsi.
        msoLanguageIDFarsi = 1065,
        //
        // Summary:
        //     Filipino.
        msoLanguageIDFilipino = 1124,
        //
        // Summary:
        //     Finnish.
        msoLanguageIDFinnish = 1035,
        //
        // Summary:
        //     French-Belgium.
        msoLanguageIDBelgianFrench = 2060,
        //
        // Summary:
        //     French-Cameroon.
        msoLanguageIDFrenchCameroon = 11276,
        //
        // Summary:
        //     French-Canada.
        msoLanguageIDFrenchCanadian = 3084,
        //
        // Summary:
        //     French-Cote d\'Ivoire.
        msoLanguageIDFrenchCotedIvoire = 12300,
        //
        // Summary:
        //     French.
        msoLanguageIDFrench = 1036,
        //
        // Summary:
        //     French-Haiti.
        msoLanguageIDFrenchHaiti = 15372,
        //
        // Summary:
        //     French-Luxembourg.
        msoLanguageIDFrenchLuxembourg = 5132,
        //
        // Summary:
        //     French-Mali.
        msoLanguageIDFrenchMali = 13324,
        //
        // Summary:
        //     French-Monaco.
        msoLanguageIDFrenchMonaco = 6156,
        //
        // Summary:
        //     French-Morocco.
        msoLanguageIDFrenchMorocco = 14348,
        //
        // Summary:
        //     French-Reunion.
        msoLanguageIDFrenchReunion = 8204,
        //
        // Summary:
        //     French-Senegal.
        msoLanguageIDFrenchSenegal = 10252,
        //
        // Summary:
        //     French-Switzerland.
        msoLanguageIDSwissFrench = 4108,
        //
        // Summary:
        //     French-West Indies.
        msoLanguageIDFrenchWestIndies = 7180,
        //
        // Summary:
        //     French-Zaire.
        msoLanguageIDFrenchZaire = 9228,
        //
        // Summary:
        //     French-Democratic Republic of Congo.
        msoLanguageIDFrenchCongoDRC = 9228,
        //
        // Summary:
        //     Frisian-Netherlands.
        msoLanguageIDFrisianNetherlands = 1122,
        //
        // Summary:
        //     Fulfulde.
        msoLanguageIDFulfulde = 1127,
        //
        // Summary:
        //     Gaelic (Ireland).
        msoLanguageIDGaelicIreland = 2108,
        //
        // Summary:
        //     Gaelic (Scotland).
        msoLanguageIDGaelicScotland = 1084,
        //
        // Summary:
        //     Galician.
        msoLanguageIDGalician = 1110,
        //
        // Summary:
        //     Georgian.
        msoLanguageIDGeorgian = 1079,
        //
        // Summary:
        //     German-Austria.
        msoLanguageIDGermanAustria = 3079,
        //
        // Summary:
        //     German.
        msoLanguageIDGerman = 1031,
        //
        // Summary:
        //     German-Liechtenstein.
        msoLanguageIDGermanLiechtenstein = 5127,
        //
        // Summary:
        //     German-Luxembourg.
        msoLanguageIDGermanLuxembourg = 4103,
        //
        // Summary:
        //     German-Switzerland.
        msoLanguageIDSwissGerman = 2055,
        //
        // Summary:
        //     Greek.
        msoLanguageIDGreek = 1032,
        //
        // Summary:
        //     Guarani.
        msoLanguageIDGuarani = 1140,
        //
        // Summary:
        //     Gujarati.
        msoLanguageIDGujarati = 1095,
        //
        // Summary:
        //     Hausa.
        msoLanguageIDHausa = 1128,
        //
        // Summary:
        //     Hawaiian.
        msoLanguageIDHawaiian = 1141,
        //
        // Summary:
        //     Hebrew.
        msoLanguageIDHebrew = 1037,
        //
        // Summary:
        //     Hindi.
        msoLanguageIDHindi = 1081,
        //
        // Summary:
        //     Hungarian.
        msoLanguageIDHungarian = 1038,
        //
        // Summary:
        //     Ibibio.
        msoLanguageIDIbibio = 1129,
        //
        // Summary:
        //     Icelandic.
        msoLanguageIDIcelandic = 1039,
        //
        // Summary:
        //     Igbo.
        msoLanguageIDIgbo = 1136,
        //
        // Summary:
        //     Indonesian.
        msoLanguageIDIndonesian = 1057,
        //
        // Summary:
        //     Inuktitut.
        msoLanguageIDInuktitut = 1117,
        //
        // Summary:
        //     Italian.
        msoLanguageIDItalian = 1040,
        //
        // Summary:
        //     Italian-Switzerland.
        msoLanguageIDSwissItalian = 2064,
        //
        // Summary:
        //     Japanese.
        msoLanguageIDJapanese = 1041,
        //
        // Summary:
        //     Kannada.
        msoLanguageIDKannada = 1099,
        //
        // Summary:
        //     Kanuri.
        msoLanguageIDKanuri = 1137,
        //
        // Summary:
        //     Kashmiri.
        msoLanguageIDKashmiri = 1120,
        //
        // Summary:
        //     Kashmiri-Devanagari.
        msoLanguageIDKashmiriDevanagari = 2144,
        //
        // Summary:
        //     Kazakh.
        msoLanguageIDKazakh = 1087,
        //
        // Summary:
        //     Khmer.
        msoLanguageIDKhmer = 1107,
        //
        // Summary:
        //     Kirghiz.
        msoLanguageIDKirghiz = 1088,
        //
        // Summary:
        //     Konkani.
        msoLanguageIDKonkani = 1111,
        //
        // Summary:
        //     Korean.
        msoLanguageIDKorean = 1042,
        //
        // Summary:
        //     Kyrgyz.
        msoLanguageIDKyrgyz = 1088,
        //
        // Summary:
        //     Latin.
        msoLanguageIDLatin = 1142,
        //
        // Summary:
        //     Lao.
        msoLanguageIDLao = 1108,
        //
        // Summary:
        //     Latvian.
        msoLanguageIDLatvian = 1062,
        //
        // Summary:
        //     Lithuanian.
        msoLanguageIDLithuanian = 1063,
        //
        // Summary:
        //     Macedonian.
        msoLanguageIDMacedonian = 1071,
        //
        // Summary:
        //     Macedonian-FYROM.
        msoLanguageIDMacedonianFYROM = 1071,
        //
        // Summary:
        //     Malay-Malaysia.
        msoLanguageIDMalaysian = 1086,
        //
        // Summary:
        //     Malay-Brunei Darussalam.
        msoLanguageIDMalayBruneiDarussalam = 2110,
        //
        // Summary:
        //     Malayalam.
        msoLanguageIDMalayalam = 1100,
        //
        // Summary:
        //     Maltese.
        msoLanguageIDMaltese = 1082,
        //
        // Summary:
        //     Manipuri.
        msoLanguageIDManipuri = 1112,
        //
        // Summary:
        //     Maori.
        msoLanguageIDMaori = 1153,
        //
        // Summary:
        //     Marathi.
        msoLanguageIDMarathi = 1102,
        //
        // Summary:
        //     Mongolian.
        msoLanguageIDMongolian = 1104,
        //
        // Summary:
        //     Nepali.
        msoLanguageIDNepali = 1121,
        //
        // Summary:
        //     Norwegian-Bokmol.
        msoLanguageIDNorwegianBokmol = 1044,
        //
        // Summary:
        //     Norwegian-Nynorsk.
        msoLanguageIDNorwegianNynorsk = 2068,
        //
        // Summary:
        //     Oriya.
        msoLanguageIDOriya = 1096,
        //
        // Summary:
        //     Oromo.
        msoLanguageIDOromo = 1138,
        //
        // Summary:
        //     Pashto.
        msoLanguageIDPashto = 1123,
        //
        // Summary:
        //     Polish.
        msoLanguageIDPolish = 1045,
        //
        // Summary:
        //     Portuguese-Brazil.
        msoLanguageIDBrazilianPortuguese = 1046,
        //
        // Summary:
        //     Portuguese-Portugal.
        msoLanguageIDPortuguese = 2070,
        //
        // Summary:
        //     Punjabi.
        msoLanguageIDPunjabi = 1094,
        //
        // Summary:
        //     Quechua-Bolivia.
        msoLanguageIDQuechuaBolivia = 1131,
        //
        // Summary:
        //     Quechua-Ecuador.
        msoLanguageIDQuechuaEcuador = 2155,
        //
        // Summary:
        //     Quechua-Peru.
        msoLanguageIDQuechuaPeru = 3179,
        //
        // Summary:
        //     Rhaeto-Romanic.
        msoLanguageIDRhaetoRomanic = 1047,
        //
        // Summary:
        //     Romanian-Moldova.
        msoLanguageIDRomanianMoldova = 2072,
        //
        // Summary:
        //     Romanian.
        msoLanguageIDRomanian = 1048,
        //
        // Summary:
        //     Russian-Moldova.
        msoLanguageIDRussianMoldova = 2073,
        //
        // Summary:
        //     Russian.
        msoLanguageIDRussian = 1049,
        //
        // Summary:
        //     Sami Lappish.
        msoLanguageIDSamiLappish = 1083,
        //
        // Summary:
        //     Sanskrit.
        msoLanguageIDSanskrit = 1103,
        //
        // Summary:
        //     Sepedi.
        msoLanguageIDSepedi = 1132,
        //
        // Summary:
        //     Serbian-Cyrillic (Bosnia/Herzegovina).
        msoLanguageIDSerbianBosniaHerzegovinaCyrillic = 7194,
        //
        // Summary:
        //     Serbian-Latin (Bosnia/Herzegovina).
        msoLanguageIDSerbianBosniaHerzegovinaLatin = 6170,
        //
        // Summary:
        //     Serbian-Cyrillic.
        msoLanguageIDSerbianCyrillic = 3098,
        //
        // Summary:
        //     Serbian-Latin.
        msoLanguageIDSerbianLatin = 2074,
        //
        // Summary:
        //     Sesotho.
        msoLanguageIDSesotho = 1072,
        //
        // Summary:
        //     Sindhi.
        msoLanguageIDSindhi = 1113,
        //
        // Summary:
        //     Sindhi-Pakistan.
        msoLanguageIDSindhiPakistan = 2137,
        //
        // Summary:
        //     Sinhalese.
        msoLanguageIDSinhalese = 1115,
        //
        // Summary:
        //     Slovak.
        msoLanguageIDSlovak = 1051,
        //
        // Summary:
        //     Slovenian.
        msoLanguageIDSlovenian = 1060,
        //
        // Summary:
        //     Somali.
        msoLanguageIDSomali = 1143,
        //
        // Summary:
        //     Sorbian.
        msoLanguageIDSorbian = 1070,
        //
        // Summary:
        //     Spanish-Argentina.
        msoLanguageIDSpanishArgentina = 11274,
        //
        // Summary:
        //     Spanish-Bolivia.
        msoLanguageIDSpanishBolivia = 16394,
        //
        // Summary:
        //     Spanish-Chile.
        msoLanguageIDSpanishChile = 13322,
        //
        // Summary:
        //     Spanish-Colombia.
        msoLanguageIDSpanishColombia = 9226,
        //
        // Summary:
        //     Spanish-Costa Rica.
        msoLanguageIDSpanishCostaRica = 5130,
        //
        // Summary:
        //     Spanish-Dominican Republic.
        msoLanguageIDSpanishDominicanRepublic = 7178,
        //
        // Summary:
        //     Spanish-Ecuador.
        msoLanguageIDSpanishEcuador = 12298,
        //
        // Summary:
        //     Spanish-El Salvador.
        msoLanguageIDSpanishElSalvador = 17418,
        //
        // Summary:
        //     Spanish-Guatemala.
        msoLanguageIDSpanishGuatemala = 4106,
        //
        // Summary:
        //     Spanish-Honduras.
        msoLanguageIDSpanishHonduras = 18442,
        //
        // Summary:
        //     Spanish-Mexico.
        msoLanguageIDMexicanSpanish = 2058,
        //
        // Summary:
        //     Spanish-Nicaragua.
        msoLanguageIDSpanishNicaragua = 19466,
        //
        // Summary:
        //     Spanish-Panama.
        msoLanguageIDSpanishPanama = 6154,
        //
        // Summary:
        //     Spanish-Paraguay.
        msoLanguageIDSpanishParaguay = 15370,
        //
        // Summary:
        //     Spanish-Peru.
        msoLanguageIDSpanishPeru = 10250,
        //
        // Summary:
        //     Spanish-Puerto Rico.
        msoLanguageIDSpanishPuertoRico = 20490,
        //
        // Summary:
        //     Spanish-Spain.
        msoLanguageIDSpanishModernSort = 3082,
        //
        // Summary:
        //     Spanish-Spain (TS).
        msoLanguageIDSpanish = 1034,
        //
        // Summary:
        //     Spanish-Uruguay.
        msoLanguageIDSpanishUruguay = 14346,
        //
        // Summary:
        //     Spanish-Venezuela.
        msoLanguageIDSpanishVenezuela = 8202,
        //
        // Summary:
        //     Sutu.
        msoLanguageIDSutu = 1072,
        //
        // Summary:
        //     Swahili.
        msoLanguageIDSwahili = 1089,
        //
        // Summary:
        //     Swedish-Finland.
        msoLanguageIDSwedishFinland = 2077,
        //
        // Summary:
        //     Swedish.
        msoLanguageIDSwedish = 1053,
        //
        // Summary:
        //     Syriac.
        msoLanguageIDSyriac = 1114,
        //
        // Summary:
        //     Tajik.
        msoLanguageIDTajik = 1064,
        //
        // Summary:
        //     Tamil.
        msoLanguageIDTamil = 1097,
        //
        // Summary:
        //     Tamazight.
        msoLanguageIDTamazight = 1119,
        //
        // Summary:
        //     Tamazight-Latin.
        msoLanguageIDTamazightLatin = 2143,
        //
        // Summary:
        //     Tatar.
        msoLanguageIDTatar = 1092,
        //
        // Summary:
        //     Telugu.
        msoLanguageIDTelugu = 1098,
        //
        // Summary:
        //     Thai.
        msoLanguageIDThai = 1054,
        //
        // Summary:
        //     Tibetan.
        msoLanguageIDTibetan = 1105,
        //
        // Summary:
        //     Tigrigna-Ethiopic.
        msoLanguageIDTigrignaEthiopic = 1139,
        //
        // Summary:
        //     Tigrigna-Eritrean.
        msoLanguageIDTigrignaEritrea = 2163,
        //
        // Summary:
        //     Tsonga.
        msoLanguageIDTsonga = 1073,
        //
        // Summary:
        //     Tswana.
        msoLanguageIDTswana = 1074,
        //
        // Summary:
        //     Turkish.
        msoLanguageIDTurkish = 1055,
        //
        // Summary:
        //     Turkmen.
        msoLanguageIDTurkmen = 1090,
        //
        // Summary:
        //     Ukrainian.
        msoLanguageIDUkrainian = 1058,
        //
        // Summary:
        //     Urdu.
        msoLanguageIDUrdu = 1056,
        //
        // Summary:
        //     Uzbek-Cyrillic.
        msoLanguageIDUzbekCyrillic = 2115,
        //
        // Summary:
        //     Uzbek-Latin.
        msoLanguageIDUzbekLatin = 1091,
        //
        // Summary:
        //     Venda.
        msoLanguageIDVenda = 1075,
        //
        // Summary:
        //     Vietnamese.
        msoLanguageIDVietnamese = 1066,
        //
        // Summary:
        //     Welsh.
        msoLanguageIDWelsh = 1106,
        //
        // Summary:
        //     Xhosa.
        msoLanguageIDXhosa = 1076,
        //
        // Summary:
        //     Yi.
        msoLanguageIDYi = 1144,
        //
        // Summary:
        //     Yiddish.
        msoLanguageIDYiddish = 1085,
        //
        // Summary:
        //     Yoruba.
        msoLanguageIDYoruba = 1130,
        //
        // Summary:
        //     Zulu.
        msoLanguageIDZulu = 1077,
    }
    /// <summary>
    /// msoLineStyleMixed = -2 is returned when several line styles are present, or none is. Only
    /// the values 1 to 5 describe an actual line style. As with the other Mixed members, the value
    /// 0 has no name here.
    /// </summary>
    public enum MsoLineStyle
    {

        // Summary:
        //     Either multiple line styles or no line style.
        msoLineStyleMixed = -2,
        //
        // Summary:
        //     Single.
        msoLineSingle = 1,
        //
        // Summary:
        //     Thin-thin.
        msoLineThinThin = 2,
        //
        // Summary:
        //     Thin-thick.
        msoLineThinThick = 3,
        //
        // Summary:
        //     Thick-thin.
        msoLineThickThin = 4,
        //
        // Summary:
        //     Thick-between-thin.
        msoLineThickBetweenThin = 5,
    }
    /// <summary>
    /// The values start at 0, so default(MsoSegmentType) means msoSegmentLine.
    /// </summary>
    public enum MsoSegmentType
    {

        // Summary:
        //     Line.
        msoSegmentLine = 0,
        //
        // Summary:
        //     Curve.
        msoSegmentCurve = 1,
    }

    /// <summary>
    /// msoScaleFromTopLeft is 0 and is therefore the default. A field of this type that is never
    /// set scales from the top-left corner.
    /// </summary>
    public enum MsoScaleFrom
    {

        // Summary:
        //     Scale from the top-left corner, rather than from the middle or bottom-right
        //     corner.
        msoScaleFromTopLeft = 0,
        //
        // Summary:
        //     Scales from the middle, rather than from the top-left or bottom-right corner.
        msoScaleFromMiddle = 1,
        //
        // Summary:
        //     Scale from the bottom-right corner, rather than from the middle or top-left
        //     corner.
        msoScaleFromBottomRight = 2,
    }
    /// <summary>
    /// These numbers are exchanged with the host when a docked task pane is placed, so they must
    /// not be renumbered. msoCTPDockPositionLeft is 0 and is therefore also
    /// default(MsoCTPDockPosition). An unset field of this type means docking on the left, not
    /// "unspecified". msoCTPDockPositionFloating = 4 is the only value that does not describe an
    /// edge of the window.
    /// </summary>
    public enum MsoCTPDockPosition
    {

        // Summary:
        //     Left.
        msoCTPDockPositionLeft = 0,
        //
        // Summary:
        //     Top.
        msoCTPDockPositionTop = 1,
        //
        // Summary:
        //     Right.
        msoCTPDockPositionRight = 2,
        //
        // Summary:
        //     Bottom.
        msoCTPDockPositionBottom = 3,
        //
        // Summary:
        //     Floating.
        msoCTPDockPositionFloating = 4,
    }
    /// <summary>
    /// A pane's dock restriction limits which positions the user may move it to. NoHorizontal = 2
    /// and NoVertical = 3 each exclude one pair of edges. NoChange = 1 keeps the current position.
    /// msoCTPDockPositionRestrictNone is 0, so a default-initialised field means no restriction at
    /// all.
    /// </summary>
    public enum MsoCTPDockPositionRestrict
    {

        // Summary:
        //     None.
        msoCTPDockPositionRestrictNone = 0,
        //
        // Summary:
        //     No change.
        msoCTPDockPositionRestrictNoChange = 1,
        //
        // Summary:
        //     No horizontal.
        msoCTPDockPositionRestrictNoHorizontal = 2,
        //
        // Summary:
        //     No vertical.
        msoCTPDockPositionRestrictNoVertical = 3,
    }

}
