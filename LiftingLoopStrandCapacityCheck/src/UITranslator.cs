/*
 * Maps language-neutral keys to Finnish or English display text for the strand lifting loop
 * capacity check. There are four lookups: error and dialog-caption texts keyed by ErrorMessage,
 * short status words keyed by Message, form captions keyed by a control's name string, and
 * results-grid rows keyed by DataGridDescription, which also return a symbol. Every lookup is a
 * static method with no shared state, built as an outer switch on the key and an inner switch on
 * Language, so calls can come in any order. Keys or languages with no matching case give an empty
 * string, except that control captions fall back to the control name and grid rows fall back to
 * "Unknown" with a false result. Two further helpers build localized yes/no choices for combo
 * boxes.
 */
using System;
using System.Collections.Generic;

namespace LiftingLoopStrandCapacityCheckNamespace
{ 
    /// <summary>
    /// All members are static and no instance data exists, so callers use the class name directly.
    /// Adding a language means adding a Language member and a matching inner case to every switch
    /// below. An unmatched language does not raise an error; each lookup quietly returns an empty
    /// string or its fallback.
    /// </summary>
    public class UITranslator
    {
        /// <summary>
        /// Keys for error and warning texts. The first two members are dialog titles, not messages,
        /// so a caller pairs one caption with one of the other members. Every member has Finnish
        /// and English text in GetTranslatedErrorMessageText. A member added here without a case
        /// there yields an empty string.
        /// </summary>
        public enum ErrorMessage{
            DialogCaptionError,
            DialogCaptionWarning,
            UnknownCombinationOfOpeningAndRotationAngles,
            UnknownNumberOfStrands,
            UnknownStrandDiameter,
            UnknownStrandGrade,
            DynamicCoefficientTooSmall,
            DynamicCoefficientSuspiciouslyBig,
            UnknownLiftingStrength,
            LiftingAngleOutOfRange,
            LiftingDeviceDiameterOutOfRange,
            PercentageOfElementWeightOutOfRange
           
        }

        /// <summary>
        /// Keys for short status words. GetTranslatedMessage has text for all three members in both
        /// languages.
        /// </summary>
        public enum Message{ 
            NoBending,
            Good,
            NotGood
        }
        /// <summary>
        /// Keys for the rows of the results grid and report, resolved by GetTranslatedDataGridText.
        /// ReportName, LiftingLoopInformation, PartialFactors, CoverThicknessCheck,
        /// LoopLiftingForce and AnchoringLengthHeader have all-capital texts. Most other members
        /// also return a symbol. Each of the 53 members has a case in both languages, so a new
        /// member needs a new case there, or its row comes back as "Unknown" with a false result.
        /// </summary>
        public enum DataGridDescription{
            ReportName,
            LiftingLoopInformation,
            OpeningAngleAndRotation,
            NumberOfStrands,
            StrandDiameter,
            StrandGrade,
            SteelUltimateStrength,
            PartialFactors,
            PartialFactorForSelfWeight,
            PartialFactorForLiveLoad,
            DynamicCoefficient,
            LoadFactor,
            SteelPartialFactor,
            ConcretePartialFactor,
            CoverThicknessCheck,
            ConcreteNominalCoverOnStraightPart,
            ConcreteNominalCoverAtBending,
            ConcreteCoverTolerance,
            ConcreteCoverMinimumValueOnStraightPart,
            ConcreteCoverMinimumValueAtBending,
            ConcreteCoverPerDiameter,
            LoopLiftingForce,
            StrandCrossSectionArea,
            StrandTensileResistance,
            LiftingDeviceDiameter,
            LiftingDeviceCurvatureFactor,
            ModifiedLiftingDeviceCurvatureFactor,
            BundleReductionFactor,
            BundleTensileResistance,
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
            CorrespondingElementMaximumWeight,

            AnchoringLengthHeader,
            ConcreteLiftingStrength,
            ConcreteTensileStrength,
            StrandDimensioningTensileStress,
            StrandBondConditions,
            StrandBondStrength,
            AnchoringLength,
            AnchoringLengthWithTolerance

        }
        /// <summary>
        /// Members have the implicit values 0 for Finnish and 1 for English. An integer cast to
        /// Language outside these two values matches no inner case in any lookup below.
        /// </summary>
        public enum Language{ Finnish, English}
        #region public static string GetTranslatedErrorMessageText(Language language, ErrorMessage message)
        /// <summary>
        /// Returns the error or caption text for the chosen language. The result changes only when
        /// both the message and the language match a case. A value cast from outside either enum
        /// therefore returns an empty string, not null and not an exception. Example: (English,
        /// UnknownStrandGrade) gives "Unknown strand grade"; (Finnish, DialogCaptionWarning) gives
        /// "Varoitus".
        /// </summary>
        public static string GetTranslatedErrorMessageText(Language language, ErrorMessage message)
        {
            // Starts empty, so any unmatched combination returns an empty string rather than null.
            string ret = string.Empty;

            // The outer switch picks the message, and each branch then switches on language. The
            // break after each inner switch is required because C# does not allow falling through
            // into the next message case. Without it the code would not compile.
            switch (message)
            {
                
                case ErrorMessage.DialogCaptionError:

                    // Each language case assigns ret and leaves only the inner switch; the outer
                    // break follows.
                    switch (language)
                    {
                        case Language.Finnish: ret = "Virhe"; break;
                        case Language.English: ret = "Error"; break;
                    }
                    break;

                case ErrorMessage.DialogCaptionWarning:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Varoitus"; break;
                        case Language.English: ret = "Warning"; break;
                    }
                    break;

                case ErrorMessage.UnknownCombinationOfOpeningAndRotationAngles:

                    switch (language)
                    {
                        case Language.Finnish: ret = "Tuntematon taite ja kiertokulmien yhdistelmä"; break;
                        case Language.English: ret = "Unknown combination of opening and rotation angle"; break;
                    }
                    break;

                case ErrorMessage.UnknownNumberOfStrands:

                    switch (language)
                    {
                        case Language.Finnish: ret = "Tuntematon punosten lukumäärä"; break;
                        case Language.English: ret = "Unknown number of strands"; break;
                    }
                    break;

                case ErrorMessage.UnknownStrandDiameter:

                    switch (language)
                    {
                        case Language.Finnish: ret = "Tuntematon punoksen halkaisija"; break;
                        case Language.English: ret = "Unknown strand diameter"; break;
                    }
                    break;

                case ErrorMessage.UnknownStrandGrade:

                    switch (language)
                    {
                        case Language.Finnish: ret = "Tuntematon teräslaatu"; break;
                        case Language.English: ret = "Unknown strand grade"; break;
                    }
                    break;

                case ErrorMessage.DynamicCoefficientTooSmall:

                    switch (language)
                    {
                        case Language.Finnish: ret = "Liian pieni dynaaminen kerroin"; break;
                        case Language.English: ret = "Too small dynamic coefficient"; break;
                    }
                    break;

                case ErrorMessage.DynamicCoefficientSuspiciouslyBig:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Epäilyttävän suuri dynaaminen kerroin"; break;
                        case Language.English: ret = "Suspiciously big dynamic coefficient"; break;
                    }
                    break;

                    case ErrorMessage.UnknownLiftingStrength:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Tuntematon nostonaikainen betonin lujuus"; break;
                        case Language.English: ret = "Unknown concrete lifting strength"; break;
                    }
                    break;

                case ErrorMessage.LiftingAngleOutOfRange:

                    switch (language)
                    {
                        // The 0 to 90 degree limit appears only as literal text, once per
                        // language. If the allowed range changes, both strings need editing
                        // together.
                        case Language.Finnish: ret = "Noston kulman tulee olla välillä 0-90 astetta"; break;
                        case Language.English: ret = "Lifting angle must be between 0 and 90 degrees"; break;
                    }
                    break;

                case ErrorMessage.LiftingDeviceDiameterOutOfRange:

                    switch (language)
                    {
                        // The 25 mm minimum is fixed text in both languages; the method takes no
                        // value to put into the message.
                        case Language.Finnish: ret = "Nostoapulaiteen halkaisijan tulee olla vähintään 25 mm"; break;
                        case Language.English: ret = "Lifting device diameter must be at least 25 mm"; break;
                    }
                    break;

                case ErrorMessage.PercentageOfElementWeightOutOfRange:

                    switch (language)
                    {
                        // The 25 % to 100 % range is likewise literal text, written separately in
                        // each language.
                        case Language.Finnish: ret = "Lenkin prosenttiosuus elementin painosta tulee olla 25 % - 100 %"; break;
                        case Language.English: ret = "Loop percentage of element weight must be between 25 % and 100 %"; break;
                    }
                    break;
            }

            // Empty when no case matched, so a dialog built from this result would show a blank
            // message.
            return ret;
        }
        #endregion //public static string GetTranslatedErrorMessageText(Language language, ErrorMessage message)

        #region public static string GetTranslatedMessage(Language language, Message message)
        /// <summary>
        /// Returns the status word for a Message in the chosen language, using the same nested
        /// switch pattern as the error texts. An unmatched message or language gives an empty
        /// string. Example: (Finnish, NoBending) gives "Ei taivutusta"; (English, NotGood) gives
        /// "Not Good".
        /// </summary>
        public static string GetTranslatedMessage(Language language, Message message)
        {
            string ret = string.Empty;

            switch (message)
            {
                case UITranslator.Message.NoBending:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Ei taivutusta"; break;
                        case Language.English: ret = "No Bending"; break;
                    }
                    break;
                case UITranslator.Message.Good:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Hyvät"; break;
                        case Language.English: ret = "Good"; break;
                    }
                    break;

                case UITranslator.Message.NotGood:
                    switch (language)
                    {
                        case Language.Finnish: ret = "Huonot"; break;
                        case Language.English: ret = "Not Good"; break;
                    }
                    break;
            }

            return ret;
        }
        #endregion //public static string GetTranslatedMessage(Language language, Message message)

        #region public static string GetTranslatedControlText(Language language, string controlName)
        /// <summary>
        /// Returns the caption for a form element, keyed by its name as a string rather than an
        /// enum. The match is exact and case-sensitive: "buttonclose" does not match "buttonClose".
        /// When nothing matches, the name itself is returned, so an unlisted control still shows a
        /// readable label. Example: (English, "tabResults") gives "Results"; (English,
        /// "textBoxOther") gives "textBoxOther".
        /// </summary>
        public static string GetTranslatedControlText(Language language, string controlName)
        {
            // The empty start value is what the Length check at the end uses to detect that no
            // case matched.
            string ret = string.Empty;

            // A null controlName matches no constant case in a C# string switch. In that case ret
            // stays empty, and the fallback below sets it back to null, so the method returns
            // null.
            switch (controlName)
            {
                case "LiftingLoopStrandCapacityCheck":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Jännepunosnostolenkin kapasiteettitarkistus"; break;
                        case Language.English: ret = "Strand Lifting Loop Capacity Check"; break;
                    }
                    break;

                // Tab pages, group boxes, labels and buttons all share this single table. The
                // method only compares names and ignores what kind of control each name belongs
                // to.
                case "tabInput":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Lähtötiedot"; break;
                        case Language.English: ret = "Input"; break;
                    }
                    break;

                case "groupBoxLiftingLoopData":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nostolenkin tiedot"; break;
                        case Language.English: ret = "Lifting Loop Data"; break;
                    }
                    break;

                case "labelOpeningAndRotationAngles":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Taite-/kallistuskulma"; break;
                        case Language.English: ret = "Opening/Rotation Angle"; break;
                    }
                    break;

                case "labelNumberOfStrands":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Punosten lukumäärä"; break;
                        case Language.English: ret = "Number Of Strands"; break;
                    }
                    break;

                case "labelGradeAndDiameter":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Teräslaatu ja halkaisija"; break;
                        case Language.English: ret = "Grade And Diameter"; break;
                    }
                    break;

                case "labelBentWithinPipe":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Taivutettu teräshokissa"; break;
                        case Language.English: ret = "Bent Within Pipe"; break;
                    }
                    break;

                case "labelBendedInsideConcrete":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Taivutus betonissa"; break;
                        case Language.English: ret = "Bended Inside Concrete"; break;
                    }
                    break;

                case "groupBoxLoad":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Kuorma"; break;
                        case Language.English: ret = "Load"; break;
                    }
                    break;

                case "labelDynamicCoefficient":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Dynaaminen kerroin"; break;
                        case Language.English: ret = "Dynamic coefficient"; break;
                    }
                    break;

                case "groupBoxConcrete":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Betoni"; break;
                        case Language.English: ret = "Concrete"; break;
                    }
                    break;

                case "labelConcreteLiftingStrength":
                    switch (language)
                    {
                        // This caption is stored apart from the ConcreteLiftingStrength grid row,
                        // and its Finnish wording differs from that row's. Editing one text does
                        // not change the other.
                        case Language.Finnish: ret = "Betonin lieriölujuus nostettaessa"; break;
                        case Language.English: ret = "Concrete Lifting Strength"; break;
                    }
                    break;

                case "labelGoodBondConditions":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Hyvät tartuntaolosuhteet"; break;
                        case Language.English: ret = "Good Bond Conditions"; break;
                    }
                    break;

                case "labelConcreteCoverThicknessNominalOnStraightPart":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nimellinen betonipeite suoralla osalla"; break;
                        case Language.English: ret = "Nominal Concrete Cover Thickness, On Straight Part"; break;
                    }
                    break;

                case "labelConcreteCoverThicknessNominalAtBending":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nimellinen betonipeite taitteen kohdalla"; break;
                        case Language.English: ret = "Nominal Concrete Cover Thickness, At Bending"; break;
                    }
                    break;

                case "labelConcreteCoverThicknessTolerance":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Betonipeitteen toleranssi"; break;
                        case Language.English: ret = "Concrete Cover Tolerance"; break;
                    }
                    break;

                case "groupBoxLifting":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nosto"; break;
                        case Language.English: ret = "Lifting"; break;
                    }
                    break;

                case "labelDirection":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Suunta"; break;
                        case Language.English: ret = "Direction"; break;
                    }
                    break;

                case "labelLiftingDeviceDiameter":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nostoapulaitteen halkaisija"; break;
                        case Language.English: ret = "Lifting Device Diameter"; break;
                    }
                    break;

                case "groupBoxLiftingArrangement":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Nostojärjestely"; break;
                        case Language.English: ret = "LiftingArrangement"; break;
                    }
                    break;

                case "labelOneLoopShareOfElementWeight":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Yhden lenkin osuus elementin painosta"; break;
                        case Language.English: ret = "One Loop Share Of Element Weight"; break;
                    }
                    break;

                case "tabResults":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Tulokset"; break;
                        case Language.English: ret = "Results"; break;
                    }
                    break;

                case "buttonOutputToExcel":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Tulokset Exceliin"; break;
                        case Language.English: ret = "Output To Excel"; break;
                    }
                    break;
                

                case "buttonClose":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Sulje"; break;
                        case Language.English: ret = "Close"; break;
                    }
                    break;

                // Grid column headers are looked up by name through the same table. A column gets
                // translated text only when its name is exactly columnDescription, columnSymbol,
                // columnValue or columnUnit.
                case "columnDescription":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Tieto"; break;
                        case Language.English: ret = "Description"; break;
                    }
                    break;

                case "columnSymbol":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Merkintä"; break;
                        case Language.English: ret = "Symbol"; break;
                    }
                    break;

                case "columnValue":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Arvo"; break;
                        case Language.English: ret = "Value"; break;
                    }
                    break;

                case "columnUnit":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Yksikkö"; break;
                        case Language.English: ret = "Unit"; break;
                    }
                    break;

                // The language selection controls are translated too, so their captions change
                // along with the rest of the form when the language changes.
                case "groupBoxLanguage":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Kielivalinta"; break;
                        case Language.English: ret = "Language Selection"; break;
                    }
                    break;

                case "labelLanguage":
                    switch (language)
                    {
                        case Language.Finnish: ret = "Kieli"; break;
                        case Language.English: ret = "Language"; break;
                    }
                    break;
            }

            // Fallback for unknown names. The caption is empty only when controlName itself is
            // empty. A known name with an unmatched language value also falls back to the raw
            // name.
            if (ret.Length < 1) ret = controlName;

            return ret;
        }
        #endregion //public static string GetTranslatedControlText(Language language, string controlName)

        #region public static bool GetTranslatedDataGridText(Language language, DataGridDescription description, ref string translation, ref string symbol)
        /// <summary>
        /// Fills translation and symbol for one results-grid row and reports whether a translation
        /// was found. Both ref strings are cleared first, so the values the caller passes in are
        /// discarded, although ref still requires the caller to assign them. The translation
        /// depends on language. Most symbols do not, because they are assigned after the inner
        /// switch; the branch angle and branch force rows set their symbol inside each language
        /// case instead. Returns false only when no translation was set.
        /// </summary>
        public static bool GetTranslatedDataGridText(Language language, DataGridDescription description, ref string translation, ref string symbol)
        {
            // Assumed true; only the final length check can set it to false.
            bool retSuccess = true;
            // Clearing both outputs lets the length check at the end detect an unmatched case. It
            // also stops a symbol from an earlier row carrying over when the caller reuses the
            // same variables for each row.
            translation = string.Empty;
            symbol = string.Empty;

            switch (description)
            {
                // The report title and the other all-capital rows, except CoverThicknessCheck,
                // leave symbol empty.
                case UITranslator.DataGridDescription.ReportName:
                    switch (language)
                    {
                        case Language.Finnish: translation = "JÄNNEPUNOSNOSTOLENKIN NOSTOKAPASITEETIN TARKISTUS"; break;
                        case Language.English: translation = "STRAND LIFTING LOOP CAPACITY CHECK"; break;
                    }
                    break;


                case UITranslator.DataGridDescription.LiftingLoopInformation:
                    switch (language)
                    {
                        case Language.Finnish: translation = "NOSTOLENKIN TIEDOT"; break;
                        case Language.English: translation = "LOOP INFORMATION"; break;
                    }
                    break;

                // This row sets no symbol, so symbol stays empty for it in both languages.
                case UITranslator.DataGridDescription.OpeningAngleAndRotation:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Taitekulma/kallistuskulma"; break;
                        case Language.English: translation = "Opening Angle/Rotation Angle"; break;
                    }
                    break;
                case UITranslator.DataGridDescription.NumberOfStrands:
                    switch (language)
                    {
                        // Same wording as the labelNumberOfStrands control caption. The two texts
                        // are stored separately, so a change to one must be repeated in the other
                        // to keep them alike.
                        case Language.Finnish: translation = "Punosten lukumäärä"; break;
                        case Language.English: translation = "Number Of Strands"; break;
                    }
                    // The symbol is assigned outside the inner language switch, so both languages
                    // get the same value: NumberOfStrands gives "n" in Finnish and in English
                    // alike.
                    symbol = "n"; 
                    break;

                case UITranslator.DataGridDescription.StrandDiameter:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen halkaisija"; break;
                        case Language.English: translation = "Strand Diameter"; break;
                    }
                    symbol = "fii"; 
                    break;
                // StrandGrade has a translation but no symbol, so symbol stays empty.
                case UITranslator.DataGridDescription.StrandGrade:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Teräslaatu"; break;
                        case Language.English: translation = "Strand Grade"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.SteelUltimateStrength:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Teräksen murtolujuus"; break;
                        case Language.English: translation = "Steel Ultimate Strength"; break;
                    }
                    symbol = "f_uk";
                    break;

                case UITranslator.DataGridDescription.PartialFactors:
                    switch (language)
                    {
                        case Language.Finnish: translation = "OSAVARMUUSMENETELMÄN KERTOIMET"; break;
                        case Language.English: translation = "PARTIAL FACTORS"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.PartialFactorForSelfWeight:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Oman painon varmuuskerroin"; break;
                        case Language.English: translation = "For Self Weight"; break;
                    }
                    symbol = "gamma_G";
                    break;

                case UITranslator.DataGridDescription.PartialFactorForLiveLoad:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Muuttuvan kuorman varmuuskerroin"; break;
                        case Language.English: translation = "For Live Load"; break;
                    }
                    symbol = "gamma_Q";
                    break;
                case UITranslator.DataGridDescription.DynamicCoefficient:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Dynaaminen kerroin"; break;
                        case Language.English: translation = "Dynamic Coefficient"; break;
                    }
                    symbol = "Psi";
                    break;

                case UITranslator.DataGridDescription.LoadFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Kuorman osavarmuuskerroin"; break;
                        case Language.English: translation = "Load Partial Factor"; break;
                    }
                    symbol = "gamma_L";
                    break;

                case UITranslator.DataGridDescription.SteelPartialFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Teräksen osavarmuusluku"; break;
                        case Language.English: translation = "Steel Partial Factor"; break;
                    }
                    symbol = "gamma_S";
                    break;

                case UITranslator.DataGridDescription.ConcretePartialFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonin osavarmuusluku"; break;
                        case Language.English: translation = "Concrete Partial Factor"; break;
                    }
                    symbol = "gamma_C";
                    break;

                

                // This all-capital row returns the symbol c_nom, the same as the two nominal cover
                // rows below it. A caller therefore cannot tell this row from those rows by an
                // empty symbol alone.
                case UITranslator.DataGridDescription.CoverThicknessCheck:
                    switch (language)
                    {
                        case Language.Finnish: translation = "BETONIPEITTEEN TARKISTUS"; break;
                        case Language.English: translation = "COVER THICKNESS CHECK"; break;
                    }
                    symbol = "c_nom";
                    break;

                    
                case UITranslator.DataGridDescription.ConcreteNominalCoverOnStraightPart:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonipeitteen nimellisarvo suoralla osalla"; break;
                        case Language.English: translation = "Concrete Nominal Cover, On Straight Part"; break;
                    }
                    symbol = "c_nom";
                    break;
                case UITranslator.DataGridDescription.ConcreteNominalCoverAtBending:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonipeitteen nimellisarvo taitteen kohdalla"; break;
                        case Language.English: translation = "Concrete Nominal Cover, At Bending"; break;
                    }
                    symbol = "c_nom";
                    break;

                case UITranslator.DataGridDescription.ConcreteCoverTolerance:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonipeitteen toleranssi"; break;
                        case Language.English: translation = "Concrete Cover Tolerance"; break;
                    }
                    symbol = "Delta_c";
                    break;

                case UITranslator.DataGridDescription.ConcreteCoverMinimumValueOnStraightPart:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonipeitteen minimiarvo suoralla osalla"; break;
                        case Language.English: translation = "Concrete Cover Minimum Value, On Straight Part"; break;
                    }
                    symbol = "c_min";
                    break;

                case UITranslator.DataGridDescription.ConcreteCoverMinimumValueAtBending:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonipeitteen minimiarvo taitteen kohdalla"; break;
                        case Language.English: translation = "Concrete Cover Minimum Value, At Bending"; break;
                    }
                    symbol = "c_min";
                    break;

                // The leading dash is part of the text itself, so the grid shows it exactly as
                // written. The symbol here is an expression, c_min over fii, rather than a single
                // name.
                case UITranslator.DataGridDescription.ConcreteCoverPerDiameter:
                    switch (language)
                    {
                        case Language.Finnish: translation = "- Betonipeite / Punoksen halkaisija"; break;
                        case Language.English: translation = "- Concrete Cover / Strand Diameter"; break;
                    }
                    symbol = "c_min / fii";
                    break;

                case UITranslator.DataGridDescription.LoopLiftingForce:
                    switch (language)
                    {
                        case Language.Finnish: translation = "NOSTOLENKIN NOSTAVAN VOIMAN LASKEMINEN"; break;
                        case Language.English: translation = "LOOP LIFTING FORCE CALCULATION"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.StrandCrossSectionArea:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen poikkileikkausala"; break;
                        case Language.English: translation = "Strand Cross Section Area"; break;
                    }
                    symbol = "A_S";
                    break;

                case UITranslator.DataGridDescription.StrandTensileResistance:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen vetokestävyys"; break;
                        case Language.English: translation = "Strand Tensile Resistance"; break;
                    }
                    symbol = "N_Rd";
                    break;

                case UITranslator.DataGridDescription.LiftingDeviceDiameter:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Nostoapulaitteen halkaisija"; break;
                        case Language.English: translation = "Lifting Device Diameter"; break;
                    }
                    // The symbol is the expression 2*s held as plain text; nothing in this method
                    // evaluates it.
                    symbol = "2*s";
                    break;

                case UITranslator.DataGridDescription.LiftingDeviceCurvatureFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Nostoapulaitteen kaarevuuden kerroin"; break;
                        case Language.English: translation = "Lifting Device Curvature Factor"; break;
                    }
                    symbol = "k_1";
                    break;

                // The text names the rule that with one strand the factor may be raised by at most
                // 25 %. Only the label lives here; this method computes nothing. The symbol
                // contains a comma and a space.
                case UITranslator.DataGridDescription.ModifiedLiftingDeviceCurvatureFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Jos 1 punos, korotettu enintään 25 %"; break;
                        case Language.English: translation = "If 1 Strand, Raised Max 25 %"; break;
                    }
                    symbol = "k_1, Modified";
                    break;

                case UITranslator.DataGridDescription.BundleReductionFactor:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Kerroin punosten lukumäärästä"; break;
                        case Language.English: translation = "Reduction Factor By Number Of Strands"; break;
                    }
                    symbol = "k_2";
                    break;

                case UITranslator.DataGridDescription.BundleTensileResistance:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Nipun vetovoiman mitoitusarvo"; break;
                        case Language.English: translation = "Bundle Tensile Resistance"; break;
                    }
                    symbol = "N_Rd_Bundle";
                    break;

                // Group row for the two branch angle rows that follow; it sets no symbol.
                case UITranslator.DataGridDescription.LoopBranchRelativeAngles:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Lenkin haarojen kulma suhteessa pystysuoraan"; break;
                        case Language.English: translation = "Loop Branch Angles To Vertical Direction"; break;
                    }
                    break;
                    

                // The symbol is set inside each language case, so the two languages get different
                // symbols: alpha_vasen in Finnish and alpha_left in English. A new language must
                // set its own symbol here, or this row's symbol stays empty for it.
                case UITranslator.DataGridDescription.RelativeAngleLeft:
                    switch (language)
                    {
                        case Language.Finnish: translation = "- Vasen haara"; symbol = "alpha_vasen"; break;
                        case Language.English: translation = "- Left branch (alpha_left)"; symbol = "alpha_left"; break;
                    }
                    break;
                    
                case UITranslator.DataGridDescription.RelativeAngleRight:
                    switch (language)
                    {
                        case Language.Finnish: translation = "- Oikea haara"; symbol = "alpha_oikea"; break;
                        case Language.English: translation = "- Right branch"; symbol = "alpha_right"; break;
                    }
                    break;
                    


                case UITranslator.DataGridDescription.LoopBranchLiftingForces:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Lenkin haarojen nostovoimien mitoitusarvot"; break;
                        case Language.English: translation = "Loop Branch Lifting Force Dimensioning Values"; break;
                    }
                    break;

                // As with the branch angles, the symbol depends on language: "Ed,vasen" in Finnish
                // and "Ed,left" in English. These symbols contain a comma, like the modified
                // curvature factor's.
                case UITranslator.DataGridDescription.LiftingForceLeftBranch:
                    switch (language)
                    {
                        case Language.Finnish: translation = "- vasen haara"; symbol = "Ed,vasen"; break;
                        case Language.English: translation = "- Left Branch"; symbol = "Ed,left"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.LiftingForceRightBranch:
                    switch (language)
                    {
                        case Language.Finnish: translation = "- oikea haara"; symbol = "Ed,oikea"; break;
                        case Language.English: translation = "- Right Branch"; symbol = "Ed,right"; break;
                    }
                    break;

                // The whole-loop force uses the plain symbol Ed in both languages, set after the
                // inner switch.
                case UITranslator.DataGridDescription.LiftingForceWholeLoop:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Nostolenkin nostovoima"; break;
                        case Language.English: translation = "Loop Lifting Force"; break;
                    }
                    symbol = "Ed";
                    break;

                case UITranslator.DataGridDescription.LoopLiftingAngleToVerticalDirection:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Lenkin nostokulma pystysuoran suhteen"; break;
                        case Language.English: translation = "Loop Lifting Angle To Vertical Direction"; break;
                    }
                    symbol = "alpha";
                    break;

                case UITranslator.DataGridDescription.CorrespondingSpreadAngle:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Vastaava haarakulma"; break;
                        case Language.English: translation = "Corresponding Spread Angle"; break;
                    }
                    // The symbol states the relation between the two rows: the spread angle is
                    // twice the loop angle to vertical. For example, a loop angle alpha of 30
                    // degrees gives a spread angle of 60 degrees.
                    symbol = "2 * alpha";
                    break;

                case UITranslator.DataGridDescription.ReductionFactorBySpreadAngle:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Haarakulmasta laskettava pienennyskerroin"; break;
                        case Language.English: translation = "Reduction Factor By Spread Angle"; break;
                    }
                    symbol = "k";
                    break;


                // SpreadAngleRange is the row label, and the next three members are its possible
                // status values. Their symbols grade them: none for OK, "!" for not recommended
                // and "!!!" for unknown geometry.
                case UITranslator.DataGridDescription.SpreadAngleRange:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Haarakulman kelpoisuus"; break;
                        case Language.English: translation = "Spread Angle Range"; break;
                    }
                    break;

                // OK has the same text in both languages and no symbol, so symbol stays empty.
                case UITranslator.DataGridDescription.SpreadAngleRangeOK:
                    switch (language)
                    {
                        case Language.Finnish: translation = "OK"; break;
                        case Language.English: translation = "OK"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Ei suositeltava"; break;
                        case Language.English: translation = "Not Recommended"; break;
                    }
                    symbol = "!";
                    break;

                case UITranslator.DataGridDescription.SpreadAngleRangeUnknown:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Tuntematon geometria tai haarakulma"; break;
                        case Language.English: translation = "Unknown Geometry Or Spread Angle"; break;
                    }
                    symbol = "!!!";
                    break;


                // This row gets no symbol, unlike CorrespondingElementMaximumWeight just after it,
                // which returns G_max.
                case UITranslator.DataGridDescription.OneLoopShareOfElementWeight:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Yhden lenkin osuus elementin painosta"; break;
                        case Language.English: translation = "One Loop Share Of Element Weight"; break;
                    }
                    break;

                case UITranslator.DataGridDescription.CorrespondingElementMaximumWeight:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Vastaava elementin maksimipaino"; break;
                        case Language.English: translation = "Corresponding Element Maximum Weight"; break;
                    }
                    symbol = "G_max";
                    break;

                case UITranslator.DataGridDescription.AnchoringLengthHeader:
                    switch (language)
                    {
                        case Language.Finnish: translation = "TARTUNTAPITUUS"; break;
                        case Language.English: translation = "ANCHORING LENGTH"; break;
                    }
                    // Assigning "" here has the same effect as leaving symbol unset, since it was
                    // cleared at the start. The StrandBondConditions and
                    // AnchoringLengthWithTolerance rows do the same.
                    symbol = "";
                    break;

                case UITranslator.DataGridDescription.ConcreteLiftingStrength:
                    switch (language)
                    {
                        // Stored separately from the labelConcreteLiftingStrength caption. The
                        // English texts match, but the Finnish texts differ.
                        case Language.Finnish: translation = "Betonin lieriölujuus nostohetkellä"; break;
                        case Language.English: translation = "Concrete Lifting Strength"; break;
                    }
                    symbol = "f_ck";
                    break;

                case UITranslator.DataGridDescription.ConcreteTensileStrength:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Betonin vetolujuus"; break;
                        case Language.English: translation = "Concrete Tensile Strength"; break;
                    }
                    symbol = "f_ctd";
                    break;

                case UITranslator.DataGridDescription.StrandDimensioningTensileStress:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen mitoittava jännitys"; break;
                        case Language.English: translation = "Strand Dimensioning Tensile Stress"; break;
                    }
                    symbol = "sigma_p";
                    break;
                    
                case UITranslator.DataGridDescription.StrandBondConditions:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen tartuntaolosuhteet"; break;
                        case Language.English: translation = "Strand Bond Conditions"; break;
                    }
                    symbol = "";
                    break;
                    
                case UITranslator.DataGridDescription.StrandBondStrength:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Punoksen tartuntajännitys"; break;
                        case Language.English: translation = "Strand Bond Strength"; break;
                    }
                    symbol = "f_bpt";
                    break;
                    
                case UITranslator.DataGridDescription.AnchoringLength:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Tartuntapituus"; break;
                        case Language.English: translation = "Anchoring Length"; break;
                    }
                    symbol = "l_pt";
                    break;
                    
                case UITranslator.DataGridDescription.AnchoringLengthWithTolerance:
                    switch (language)
                    {
                        case Language.Finnish: translation = "Tartuntapituus asennustoleranssin kera"; break;
                        case Language.English: translation = "Anchoring Length With Install Tolerance"; break;
                    }
                    symbol = "";
                    break;
            }

            // Every named DataGridDescription member sets a non-empty translation in both
            // languages. This branch is therefore reached only for a value cast from outside the
            // enum, or for an unmatched language. In that case the caller gets the English word
            // Unknown whatever the language, an empty symbol, and false.
            if (translation.Length < 1) 
            { 
                translation = "Unknown"; 
                retSuccess = false; 
            }

            // True whenever a translation was found, even if the symbol is empty.
            return retSuccess;
        }
        #endregion //public static bool GetTranslatedDataGridText(Language language, DataGridDescription description, ref string translation, ref string symbol)
        /// <summary>
        /// Appends the localized yes option and then the no option to the caller's list, so in
        /// either language index 0 is yes and index 1 is no. The list is not cleared first, so
        /// calling twice on the same list adds four entries. An exception from Add, such as a null
        /// list, is caught and discarded: nothing is added and no exception reaches the caller.
        /// </summary>
        public static void GetYesNoComboboxOptions(Language language, ref List<string> yesNoComboboxOptions)
        {
            try
            {
                // The English words Yes and No serve as keys and must match the exact comparison
                // in GetYesNoComboboxOption. Any other key would come back as the no option.
                yesNoComboboxOptions.Add(GetYesNoComboboxOption(language, "Yes"));
                yesNoComboboxOptions.Add(GetYesNoComboboxOption(language, "No"));
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Returns the yes or no word in the chosen language. Only the exact, case-sensitive string
        /// "Yes" maps to yes. Every other value, including "yes", null or an empty string, maps to
        /// no. An unmatched language returns an empty string. Example: (Finnish, "Yes") gives
        /// "Kyllä"; (English, "maybe") gives "No".
        /// </summary>
        public static string GetYesNoComboboxOption(UITranslator.Language language, string yesNoOption)
        {
            string ret = "";
            try
            {
                switch (language)
                {
                    case (UITranslator.Language.Finnish):
                        // String equality with == returns false for null instead of throwing, so a
                        // null option falls through to the no branch.
                        if (yesNoOption == "Yes")
                        {
                            ret = "Kyllä";
                        }
                        else
                        {
                            ret = "Ei";
                        }
                        break;

                    case (UITranslator.Language.English):
                        if (yesNoOption == "Yes")
                        {
                            ret = "Yes";
                        }
                        else
                        {
                            ret = "No";
                        }
                        break;
                }
            }
            catch
            {

            }

            // Empty only when the language matched no case.
            return ret;
        }

    }
}
