/*
 * Maps enum keys and control names to Finnish or English display text using nested switch
 * statements: the outer switch picks the item and the inner one picks the language. Three static
 * lookups share the Language enum: dialog captions and error texts, control labels keyed by the
 * control's Name string, and report grid rows that also return a symbol. The class holds no state,
 * so its methods can be called in any order and any number of times. Each lookup has its own
 * fallback when nothing matches: an empty string, the control name itself, or the word "Unknown"
 * with a false return.
 */
using System;
namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    /// <summary>
    /// UI translator delegates translations to respective each UI components, based on the enum value  
    /// defined in a UI component, i.e. given by the designer
    /// </summary>
    /// 
    public class UITranslator
    {
        // Language
        public enum Language
        {
            /// <summary>
            /// Every inner switch below handles exactly these two members. An integer cast to any
            /// other Language value matches no inner case and ends up at the fallback of whichever
            /// method was called.
            /// </summary>
            Finnish,
            English
        }

        /// <summary>
        /// Keys for GetTranslatedErrorMessageText. The first two are dialog captions and the rest
        /// are texts about rejected or doubtful input. A value with no case in that method returns
        /// string.Empty in every language.
        /// </summary>
        public enum ErrorMessage
        {
            // General
            DialogCaptionError,
            DialogCaptionWarning,

            // Input
            UnknownCombinationOfOpeningAndRotationAngles,
            UnknownBarDiameter,
            UnknownBarGrade,
            DynamicCoefficientTooSmall,
            DynamicCoefficientSuspiciouslyBig,
            UnknownLiftingStrength,
            UnknownHookBendingFactor,
            /// <summary>
            /// The 0 to 90 degree range exists here only inside the message strings; nothing in
            /// this class compares a value against it. Changing the accepted range means editing
            /// both the Finnish and the English text.
            /// </summary>
            LiftingAngleOutOfRange,
            /// <summary>
            /// The 25 % to 100 % bounds are likewise only text in both languages, so they have to
            /// be kept in step by hand with whatever check raises this message.
            /// </summary>
            PercentageOfElementWeightOutOfRange
        }

        /// <summary>
        /// Keys for GetTranslatedDataGridText, one per report row. Rows whose translations are
        /// written in capitals are section headings and get no symbol. Most value rows also return
        /// a symbol for the symbol column.
        /// </summary>
        public enum DataGridDescription
        {
            // Report titles
            ReportName,

            // First column
            LiftingLoopInformation,
            OpeningAngleAndRotation,
            BarDiameter,
            BarGrade,
            SteelUltimateStrength,
            PartialFactors,
            PartialFactorForSelfWeight,
            PartialFactorForLiveLoad,
            DynamicCoefficient,
            LoadFactor,
            SteelPartialFactor,
            ConcretePartialFactor,
            BarTensileResistanceCheck,
            BarCrossSectionArea,
            BarTensileResistance,
            SideBlowoutForceCheck,
            ConcreteNominalCover,
            ConcreteCoverTolerance,
            ConcreteCoverMinimumValue,
            ConcreteCoverPerDiameter,
            SideBlowoutReductionFactor,
            ReducedForce,
            LoopLiftingForce,
            BarTensileResistanceMaximum,
            LoopBranchRelativeAngles,
            RelativeAngleLeft,
            RelativeAngleRight,
            LoopBranchLiftingForces,
            LiftingForceLeftBranch,
            LiftingForceRightBranch,
            LiftingForceWholeLoop,
            LoopLiftingAngleToVerticalDirection,
            CorrespondingSpreadAngle,
            ReductionFactorBySpreadAngle,
            SpreadAngleRange,
            SpreadAngleRangeOK,
            SpreadAngleRangeNotRecommended,
            SpreadAngleRangeUnknown,
            OneLoopShareOfElementWeight,
            CorrespondingElementMaximumWeight
        }

        // Translate an error message in the UI to current language
        public static string GetTranslatedErrorMessageText(UITranslator.Language language,
                                                           UITranslator.ErrorMessage message)
        {
            // Stays empty when the message or the language matches no case, so the caller gets
            // string.Empty rather than an exception for an unhandled key.
            string message_ = string.Empty;

            // The outer switch selects the message and the inner switch selects the language. Each
            // outer case needs its own break because C# does not allow falling through from one
            // non-empty case into the next.
            switch (message)
            {
                case UITranslator.ErrorMessage.DialogCaptionError:
                    // Adding a language means adding an inner case here and in every other inner
                    // switch of this class. Without it, the new language gets string.Empty for
                    // this message.
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Virhe";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Error";
                        break;
                    }
                break;

                // Returns a one-word caption in each language, in the same way as the error
                // caption above.
                case UITranslator.ErrorMessage.DialogCaptionWarning:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Varoitus";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Warning";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.UnknownCombinationOfOpeningAndRotationAngles:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Tuntematon taite ja kiertokulmien yhdistelmä";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Unknown combination of opening and rotation angle";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.UnknownBarDiameter:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Tuntematon tangon halkaisija";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Unknown bar diameter";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.UnknownBarGrade:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Tuntematon teräslaatu";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Unknown bar grade";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.DynamicCoefficientTooSmall:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Liian pieni dynaaminen kerroin";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Too small dynamic coefficient";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.DynamicCoefficientSuspiciouslyBig:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            message_ = "Epäilyttävän suuri dynaaminen kerroin";
                        break;

                        case UITranslator.Language.English:
                            message_ = "Suspiciously big dynamic coefficient";
                        break;
                    }
                break;

                case UITranslator.ErrorMessage.LiftingAngleOutOfRange:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            // The Finnish and English strings state the same 0–90 bounds; a change
                            // to one needs the same change to the other.
                            message_ = "Noston kulman tulee olla välillä 0-90 astetta";
                            break;
                        case UITranslator.Language.English:
                            message_ = "Lifting angle must be between 0 and 90 degrees";
                            break;
                    }
                    break;

                case UITranslator.ErrorMessage.PercentageOfElementWeightOutOfRange:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            // Both language versions give the same 25–100 % bounds and must change
                            // together.
                            message_ = "Lenkin prosenttiosuus elementin painosta tulee olla 25 % - 100 %";
                            break;
                        case UITranslator.Language.English:
                            message_ = "Loop percentage of element weight must be between 25 % and 100 %";
                            break;
                    }
                    break;
            }
            // Return the message
            return message_;
        }

        // Translate the UI control text
        public static string GetTranslatedControlText(UITranslator.Language language,
                                                      string controlName)
        {
            // This empty starting value is what the fallback after the switch tests to detect that
            // no translation matched.
            string controlText = string.Empty;

            // Matches the control's Name exactly and case-sensitively. A control renamed in the
            // designer without its case being renamed here is left untranslated and shows its raw
            // Name instead.
            switch (controlName)
            {
                // Form
                case "LiftingLoopRoundBarCapacityCheck":
                    // The form itself is a key like any control, so its text is translated through
                    // the same lookup.
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Pyörötankonostolenkin kapasiteettitarkistus";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Round Bar Lifting Loop Capacity Check";
                            break;
                    }
                    break;

                // Tab page "Input"
                case "tabInput":
                    // Tab pages, group boxes, labels and buttons are all handled alike; the method
                    // looks only at the name string and never at the control type.
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Lähtötiedot";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Input";
                            break;
                    }
                    break;

                // Group box "Lifting Loop Data"
                case "groupBoxLiftingLoopData":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Nostolenkin tiedot";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Lifting Loop Data";
                            break;
                    }
                    break;

                // Label "Opening/rotation angles"
                case "labelOpeningAndRotationAngles":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Taite-/kallistuskulma";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Opening/Rotation Angle";
                            break;
                    }
                    break;

                // Label "Bar diameter"
                case "labelDiameter":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Halkaisija";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Diameter";
                            break;
                    }
                    break;

                // Label "Bar grade"
                case "labelGrade":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Teräslaatu";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Grade";
                            break;
                    }
                    break;

                // Group box "Load"
                case "groupBoxLoad":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Kuorma";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Load";
                            break;
                    }
                    break;

                // Label "Dynamic coefficient"
                case "labelDynamicCoefficient":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Dynaaminen kerroin";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Dynamic coefficient";
                            break;
                    }
                    break;

                // Group box "Side blow-out failure"
                case "groupBoxSideBlowoutFailure":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Sivuttainen kartiomurto";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Side Blow-out Failure";
                            break;
                    }
                    break;

                // Label "Nominal Concrete Cover Thickness"
                case "labelConcreteCoverThicknessNominal":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Nimellinen betonipeite";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Nominal Concrete Cover Thickness";
                            break;
                    }
                    break;

                // Label "Concrete cover tolerance"
                case "labelConcreteCoverThicknessTolerance":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Betonipeitteen toleranssi";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Concrete Cover Tolerance";
                            break;
                    }
                    break;

                // Group box "Lifting Direction"
                case "groupBoxLiftingDirection":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Noston suunta";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Lifting Direction";
                            break;
                    }
                    break;

                // Label "Direction"
                case "labelDirection":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Suunta";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Direction";
                            break;
                    }
                    break;

                // Group box "Lifting Arrangement"
                case "groupBoxLiftingArrangement":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Nostojärjestely";
                            break;
                        case UITranslator.Language.English:
                            controlText = "LiftingArrangement";
                            break;
                    }
                    break;

                // Label "One loop share of element weight"
                case "labelOneLoopShareOfElementWeight":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Yhden lenkin osuus elementin painosta";
                            break;
                        case UITranslator.Language.English:
                            controlText = "One Loop Share Of Element Weight";
                            break;
                    }
                    break;

                // Tab page "Results"
                case "tabResults":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Tulokset";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Results";
                            break;
                    }
                    break;

                // Button "Output to excel"
                case "buttonOutputToExcel":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Tulokset Exceliin";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Output To Excel";
                            break;
                    }
                    break;

                // Button "Close"
                case "buttonClose":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Sulje";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Close";
                            break;
                    }
                    break;

                // Data grid "Description"
                case "columnDescription":
                    // Grid column headers are looked up by column name in the same switch, so this
                    // one method serves both controls and grid columns.
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Tieto";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Description";
                            break;
                    }
                    break;

                // Data grid "Symbol"
                case "columnSymbol":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Merkintä";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Symbol";
                            break;
                    }
                    break;

                // Data grid "Value"
                case "columnValue":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Arvo";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Value";
                            break;
                    }
                    break;

                // Data grid "Unit"
                case "columnUnit":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Yksikkö";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Unit";
                            break;
                    }
                    break;

                // Group box "Language Selection"
                case "groupBoxLanguage":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Kielivalinta";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Language Selection";
                            break;
                    }
                    break;

                // Label "Language"
                case "labelLanguage":
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            controlText = "Kieli";
                            break;
                        case UITranslator.Language.English:
                            controlText = "Language";
                            break;
                    }
                    break;
            }

            // If no translation is found, use original UI component label
            if (controlText.Length < 1) controlText = controlName;

            // Because of the fallback above, the result is never empty unless controlName is
            // empty. For example, an unlisted "buttonHelp" comes back as "buttonHelp" in both
            // languages, and a null name matches no case and is returned as null.
            return controlText;
        }

        // Translate a text in data grid
        public static bool GetTranslatedDataGridText(UITranslator.Language language,
                                                     UITranslator.DataGridDescription description,
                                                     ref string translation,
                                                     ref string symbol)
        {
            // Starts true and is cleared only by the empty-translation test at the end. The return
            // value therefore reports only whether description text was found; the symbol plays no
            // part in it.
            bool status = true;

            // Initialize the result with empty strings
            translation = string.Empty;
            // Both ref outputs are overwritten first, so whatever the caller passed in never
            // survives into the result, even on the false path.
            symbol = string.Empty;

            // For most rows the symbol is assigned after the language switch and is the same in
            // both languages. The branch-angle and branch-force rows set it inside the language
            // switch because their symbols differ by language.
            switch (description)
            {
                case UITranslator.DataGridDescription.ReportName:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "PYÖRÖTERÄSNOSTOLENKIN NOSTOKAPASITEETIN TARKISTUS";
                            break;

                        case UITranslator.Language.English:
                            translation = "ROUND BAR LIFTING LOOP CAPACITY CHECK";
                            break;
                    }
                    break;

                case UITranslator.DataGridDescription.LiftingLoopInformation:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "NOSTOLENKIN TIEDOT";
                            break;

                        case UITranslator.Language.English:
                            translation = "LOOP INFORMATION";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.OpeningAngleAndRotation:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Taitekulma/kallistuskulma";
                            break;

                        case UITranslator.Language.English:
                            translation = "Opening Angle/Rotation Angle";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.BarDiameter:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Tangon halkaisija";
                            break;

                        case UITranslator.Language.English:
                            translation = "Bar Diameter";
                            break;
                    }
                    // For example, BarDiameter in English yields "Bar Diameter" with symbol "fii"
                    // and returns true. With a Language value outside the enum, the translation
                    // becomes "Unknown" and false is returned, yet the symbol is still "fii"
                    // because it is set outside the inner switch.
                    symbol = "fii";
                break;

                case UITranslator.DataGridDescription.BarGrade:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Teräslaatu";
                            break;

                        case UITranslator.Language.English:
                            translation = "Bar Grade";
                            break;
                    }
                // No symbol is assigned, so it stays empty from the reset at the top.
                break;

                case UITranslator.DataGridDescription.SteelUltimateStrength:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Teräksen murtolujuus";
                            break;

                        case UITranslator.Language.English:
                            translation = "Steel Ultimate Strength";
                            break;
                    }
                    symbol = "f_uk";
                break;

                case UITranslator.DataGridDescription.PartialFactors:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "OSAVARMUUSMENETELMÄN KERTOIMET";
                            break;

                        case UITranslator.Language.English:
                            translation = "PARTIAL FACTORS";
                            break;
                    }
                // Section heading with no symbol, like the other all-capital headings.
                break;

                case UITranslator.DataGridDescription.PartialFactorForSelfWeight:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Oman painon varmuuskerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "For Self Weight";
                            break;
                    }
                    symbol = "gamma_G";
                break;

                case UITranslator.DataGridDescription.PartialFactorForLiveLoad:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Muuttuvan kuorman varmuuskerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "For Live Load";
                            break;
                    }
                    symbol = "gamma_Q";
                break;

                case UITranslator.DataGridDescription.DynamicCoefficient:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Dynaaminen kerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "Dynamic Coefficient";
                            break;
                    }
                    // Row for the dynamic coefficient entered in RoundBarLoopInputData, shown with
                    // the symbol "Psi".
                    symbol = "Psi";
                break;

                case UITranslator.DataGridDescription.LoadFactor:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Kuorman osavarmuuskerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "Load Partial Factor";
                            break;
                    }
                    symbol = "gamma_L";
                break;

                case UITranslator.DataGridDescription.SteelPartialFactor:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Teräksen osavarmuusluku";
                            break;

                        case UITranslator.Language.English:
                            translation = "Steel Partial Factor";
                            break;
                    }
                    symbol = "gamma_S";
                break;

                case UITranslator.DataGridDescription.ConcretePartialFactor:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Betonin osavarmuusluku";
                            break;

                        case UITranslator.Language.English:
                            translation = "Concrete Partial Factor";
                            break;
                    }
                    symbol = "gamma_C";
                break;

                case UITranslator.DataGridDescription.BarTensileResistanceCheck:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "TANGON VETOKESTÄVYYS";
                            break;

                        case UITranslator.Language.English:
                            translation = "BAR TENSILE RESISTANCE";
                            break;
                    }
                    // This explicit string.Empty repeats the reset at the top; other heading rows
                    // leave the symbol unassigned and get the same result.
                    symbol = string.Empty;
                break;

                case UITranslator.DataGridDescription.BarCrossSectionArea:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Tangon poikkileikkausala";
                            break;

                        case UITranslator.Language.English:
                            translation = "Bar Cross Section Area";
                            break;
                    }
                    symbol = "A_S";
                break;

                case UITranslator.DataGridDescription.BarTensileResistance:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Tangon vetokestävyys";
                            break;

                        case UITranslator.Language.English:
                            translation = "Bar Tensile Resistance";
                            break;
                    }
                    symbol = "N_Rd";
                break;

                case UITranslator.DataGridDescription.SideBlowoutForceCheck:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "SIVUTTAISEN KARTIOMURRON VOIMA";
                            break;

                        case UITranslator.Language.English:
                            translation = "SIDE BLOW-OUT FORCE";
                            break;
                    }
                    symbol = string.Empty;
                break;

                case UITranslator.DataGridDescription.ConcreteNominalCover:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Betonipeitteen nimellisarvo";
                            break;

                        case UITranslator.Language.English:
                            translation = "Concrete Nominal Cover";
                            break;
                    }
                    symbol = "c_nom";
                break;

                case UITranslator.DataGridDescription.ConcreteCoverTolerance:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Betonipeitteen toleranssi";
                            break;

                        case UITranslator.Language.English:
                            translation = "Concrete Cover Tolerance";
                            break;
                    }
                    symbol = "Delta_c";
                break;

                case UITranslator.DataGridDescription.ConcreteCoverMinimumValue:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Betonipeitteen minimiarvo";
                            break;

                        case UITranslator.Language.English:
                            translation = "Concrete Cover Minimum Value";
                            break;
                    }
                    symbol = "c_min";
                break;

                case UITranslator.DataGridDescription.ConcreteCoverPerDiameter:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Betonipeite / Tangon halkaisija";
                            break;

                        case UITranslator.Language.English:
                            translation = "Concrete Cover / Bar Diameter";
                            break;
                    }
                    // The symbol is a ratio built from the c_min and fii symbols of earlier rows,
                    // so renaming either of those should be reflected here.
                    symbol = "c_min / fii";
                break;

                case UITranslator.DataGridDescription.SideBlowoutReductionFactor:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Halkeamavoiman pienennyskerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "Side Blow-out Reduction Factor";
                            break;
                    }
                    symbol = "k_grade";
                break;

                case UITranslator.DataGridDescription.ReducedForce:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Redusoitu vetovoiman mitoitusarvo";
                            break;

                        case UITranslator.Language.English:
                            translation = "Reduced tensile resistance";
                            break;
                    }
                    // Built from the N_Rd symbol of the bar tensile resistance row, with a suffix
                    // marking the reduced value.
                    symbol = "N_Rd,reduced";
                break;

                case UITranslator.DataGridDescription.LoopLiftingForce:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "NOSTOLENKIN NOSTAVAN VOIMAN LASKEMINEN";
                            break;

                        case UITranslator.Language.English:
                            translation = "LOOP LIFTING FORCE CALCULATION";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.BarTensileResistanceMaximum:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Tangon vetokestävyyden maksimiarvo";
                            break;

                        case UITranslator.Language.English:
                            translation = "Bar Tensile Resistance Maximum";
                            break;
                    }
                    // Also built from N_Rd, this time with a suffix marking the maximum value.
                    symbol = "N_Rd,max";
                break;

                case UITranslator.DataGridDescription.LoopBranchRelativeAngles:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Lenkin haarojen kulma suhteessa pystysuoraan";
                            break;

                        case UITranslator.Language.English:
                            translation = "Loop Branch Angles To Vertical Direction";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.RelativeAngleLeft:
                    {
                        // Here the symbol is set inside each language branch. An unrecognised
                        // language therefore leaves the symbol empty as well as producing
                        // "Unknown", unlike the rows that assign the symbol after the switch.
                        switch (language)
                        {
                            case UITranslator.Language.Finnish:
                                translation = "- Vasen haara";
                                symbol = "alpha_vasen";
                                break;

                            case UITranslator.Language.English:
                                translation = "- Left branch (alpha_left)";
                                symbol = "alpha_left";
                                break;
                        }
                    }
                break;

                case UITranslator.DataGridDescription.RelativeAngleRight:
                    {
                        switch (language)
                        {
                            case UITranslator.Language.Finnish:
                                translation = "- Oikea haara";
                                // The Finnish symbol uses a Finnish suffix, so the symbol column
                                // differs between the two report languages for this row.
                                symbol = "alpha_oikea";
                                break;

                            case UITranslator.Language.English:
                                translation = "- Right branch";
                                symbol = "alpha_right";
                                break;
                        }
                    }
                break;

                case UITranslator.DataGridDescription.LoopBranchLiftingForces:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Lenkin haarojen nostovoimien mitoitusarvot";
                            break;

                        case UITranslator.Language.English:
                            translation = "Loop Branch Lifting Force Dimensioning Values";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.LiftingForceLeftBranch:
                    {
                        // As with the branch angles, the force symbols are localized and set per
                        // language, so an unknown language leaves the symbol empty.
                        switch (language)
                        {
                            case UITranslator.Language.Finnish:
                                translation = "- vasen haara";
                                symbol = "Ed,vasen";
                                break;

                            case UITranslator.Language.English:
                                translation = "- Left Branch";
                                symbol = "Ed,left";
                                break;
                        }
                    }
                break;

                case UITranslator.DataGridDescription.LiftingForceRightBranch:
                    {
                        switch (language)
                        {
                            case UITranslator.Language.Finnish:
                                translation = "- oikea haara";
                                symbol = "Ed,oikea";
                                break;

                            case UITranslator.Language.English:
                                translation = "- Right Branch";
                                symbol = "Ed,right";
                                break;
                        }
                    }
                break;

                case UITranslator.DataGridDescription.LiftingForceWholeLoop:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Nostolenkin nostovoima";
                            break;

                        case UITranslator.Language.English:
                            translation = "Loop Lifting Force";
                            break;
                    }
                    // Symbol for the whole loop; the two branch rows above add a side suffix to
                    // the same base.
                    symbol = "Ed";
                break;

                case UITranslator.DataGridDescription.LoopLiftingAngleToVerticalDirection:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Lenkin nostokulma pystysuoran suhteen";
                            break;

                        case UITranslator.Language.English:
                            translation = "Loop Lifting Angle To Vertical Direction";
                            break;
                    }
                    // The lifting angle alpha is measured from the vertical, matching the heading
                    // of the branch-angle rows.
                    symbol = "alpha";
                break;

                case UITranslator.DataGridDescription.CorrespondingSpreadAngle:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Vastaava haarakulma";
                            break;

                        case UITranslator.Language.English:
                            translation = "Corresponding Spread Angle";
                            break;
                    }
                    // The spread angle is shown as twice the lifting angle alpha from the previous
                    // row.
                    symbol = "2 * alpha";
                break;

                case UITranslator.DataGridDescription.ReductionFactorBySpreadAngle:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Haarakulmasta laskettava pienennyskerroin";
                            break;

                        case UITranslator.Language.English:
                            translation = "Reduction Factor By Spread Angle";
                            break;
                    }
                    symbol = "k";
                break;

                case UITranslator.DataGridDescription.SpreadAngleRange:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Haarakulman kelpoisuus";
                            break;

                        case UITranslator.Language.English:
                            translation = "Spread Angle Range";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.SpreadAngleRangeOK:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            // Both languages give the same text, but a language outside the enum
                            // still produces "Unknown" and a false return.
                            translation = "OK";
                            break;

                        case UITranslator.Language.English:
                            translation = "OK";
                            break;
                    }
                break;

                case UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Ei suositeltava";
                            break;

                        case UITranslator.Language.English:
                            translation = "Not Recommended";
                            break;
                    }
                    // The symbol column holds a single "!" for this state and "!!!" for the
                    // unknown state below, so the three range outcomes differ in both text and
                    // symbol.
                    symbol = "!";
                break;

                case UITranslator.DataGridDescription.SpreadAngleRangeUnknown:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Tuntematon geometria tai haarakulma";
                            break;

                        case UITranslator.Language.English:
                            translation = "Unknown Geometry Or Spread Angle";
                            break;
                    }
                    symbol = "!!!";
                break;

                case UITranslator.DataGridDescription.OneLoopShareOfElementWeight:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Yhden lenkin osuus elementin painosta";
                            break;

                        case UITranslator.Language.English:
                            translation = "One Loop Share Of Element Weight";
                            break;
                    }
                // No symbol is assigned for the loop's share, so the symbol column stays empty on
                // this row.
                break;

                case UITranslator.DataGridDescription.CorrespondingElementMaximumWeight:
                    switch (language)
                    {
                        case UITranslator.Language.Finnish:
                            translation = "Vastaava elementin maksimipaino";
                            break;

                        case UITranslator.Language.English:
                            translation = "Corresponding Element Maximum Weight";
                            break;
                    }
                    symbol = "G_max";
                break;
            }

            // If no translation is found return false
            if (translation.Length < 1)
            {
                // Replaces an empty text with a visible placeholder so the report row is never
                // blank. The false return lets the caller tell this placeholder apart from a real
                // translation.
                translation = "Unknown";
                status = false;
            }

            // True for every description and language that matched a case; false only when the
            // translation had to be replaced by "Unknown".
            return status;
        }
    }
}
