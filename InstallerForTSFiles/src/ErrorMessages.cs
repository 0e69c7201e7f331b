/*
 * Holds fixed user-facing text as pairs of public string constants: an English message, and a
 * Finnish one with the same name plus a _Finnish suffix. Code elsewhere picks a language by
 * choosing which member of a pair to read. There is no lookup logic, no state and no required call
 * order. Because C# copies a const value into every assembly that references it at compile time,
 * editing a string here reaches another assembly only after that assembly is rebuilt.
 */
using System;

namespace InstallerForTSFiles
{
    /// <summary>
    /// Only constants are declared, and C# consts are implicitly static, so callers read them
    /// through the type name, for example ErrorMessages.Error, without creating an instance.
    /// </summary>
    public class ErrorMessages
    {
        /// <summary>
        /// A new message needs both the English constant and its _Finnish twin under the same base
        /// name, so that every English entry keeps a Finnish match, as each existing pair does.
        /// </summary>
        public const string Error = "Error";
        public const string Error_Finnish = "Virhe";

        public const string YouDoNotHaveRightsToInstallToThisFolder = "You dont have rights to install files in this folder.";
        public const string YouDoNotHaveRightsToInstallToThisFolder_Finnish = "Sinulla ei ole oikeuksia valittuun hakemistoon.";

        /// <summary>
        /// The \n escape splits the text into two lines when it is displayed. The first line states
        /// the problem and the second asks the user to act, and the Finnish twin keeps the same
        /// split.
        /// </summary>
        public const string TheDirectoryYouSelectedIsNotValidTSInstallationDirectoryPleaseSelectValidDirectory = "The directory you selected is not a valid TS installation directory.\nPlease select a valid directory.";
        public const string TheDirectoryYouSelectedIsNotValidTSInstallationDirectoryPleaseSelectValidDirectory_Finnish = "Valitsemasi hakemisto ei ole Tekla Structures -asennushakemisto.\nValitse uudelleen.";

        public const string TheDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory = "The directory you selected does not exist.\nPlease select a valid directory.";
        public const string TheDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory_Finnish = "Valitsemaasi hakemistoa ei ole olemassa.\nValitse uudelleen.";

        /// <summary>
        /// Like the directory messages above, this text puts the detected condition on the first
        /// line and the request to the user after the \n.
        /// </summary>
        public const string TheInstallationDetectedActiveTeklaStructuresProcessPleaseCloseAllTeklaStructuresInstances = "The installation detected a Tekla Structures process active.\nPlease close all Tekla Structures instances.";
        public const string TheInstallationDetectedActiveTeklaStructuresProcessPleaseCloseAllTeklaStructuresInstances_Finnish = "Asennusohjelma havaitsi, että Tekla Structures on käynnissä.\nOle hyvä ja sulje se.";

        /// <summary>
        /// This pair is a yes/no question rather than a plain error statement, and the Finnish twin
        /// is phrased as a question too.
        /// </summary>
        public const string TheChosenDirectoryDoesNotExistDoYouWantToCreateIt = "The chosen directory does not exist.\nDo you want to create it?";
        public const string TheChosenDirectoryDoesNotExistDoYouWantToCreateIt_Finnish = "Valittua hakemistoa ei ole olemassa.\nHaluatko luoda sen?";

        /// <summary>
        /// Unlike the sentence messages around it, this pair is a short verb phrase with no closing
        /// punctuation.
        /// </summary>
        public const string CreateDirectory = "Create directory";
        public const string CreateDirectory_Finnish = "Luo hakemisto";

        public const string YouDoNotHaveRightsToCreateThisFolder = "You dont have rights to create this folder.";
        public const string YouDoNotHaveRightsToCreateThisFolder_Finnish = "Sinulla ei ole oikeuksia luoda valittua hakemistoa.";

        public const string PleaseSelectValidFolder = "Please select a valid folder!";
        public const string PleaseSelectValidFolder_Finnish = "Please select a valid folder!";

        /// <summary>
        /// From here through the TS installation path pair, each pair names one group of files that
        /// failed to copy, such as attribute, BMP, material, INP, DLL or help files. Reading the
        /// matching constant tells the user which group went wrong.
        /// </summary>
        public const string FailedToInstallAttributeFiles = "Failed to install Attribute files!";
        public const string FailedToInstallAttributeFiles_Finnish = "Attribuuttitiedostojen kopiointi epäonnistui!";

        public const string FailedToInstallLiftingLoopRoundBarCapacityCheckApplicationFiles = "Failed to install Lifting Loop Round Bar Capacity Check application files!";
        public const string FailedToInstallLiftingLoopRoundBarCapacityCheckApplicationFiles_Finnish = "Pyörötankonostolenkkityökalun kapasiteettilaskentaohjelman asennus epäonnistui!";

        public const string FailedToInstallStrandBarCapacityCheckApplicationFiles = "Failed to install Lifting Loop Strand Capacity Check application files!";
        public const string FailedToInstallStrandBarCapacityCheckApplicationFiles_Finnish = "Punosnostolenkkityökalun kapasiteettilaskentaohjelman asennus epäonnistui!";

        public const string FailedToInstallBMPFiles = "Failed to install BMP files!";
        public const string FailedToInstallBMPFiles_Finnish = "Bittikarttakuvien kopiointi epäonnistui!";

        public const string FailedToInstallMaterialFiles = "Failed to install material files!";
        public const string FailedToInstallMaterialFiles_Finnish = "Materiaalitiedostojen kopiointi epännistui!!";

        public const string FailedToInstallINPFiles = "Failed to install INP files";
        public const string FailedToInstallINPFiles_Finnish = "INP-käyttöliittymätiedostojen kopiointi epäonnistui!";

        public const string FailedToInstallDLLFiles = "Failed to install DLL files!";
        public const string FailedToInstallDLLFiles_Finnish = "Plugin dll-tiedostojen kopiointi epäonnistui!";

        public const string FailedToInstallHelpFiles = "Failed to install HELP files!";
        public const string FailedToInstallHelpFiles_Finnish = "Ohjetiedostojen kopiointi epäonnistui!";

        public const string FailedToInstallTSInstallationPathFiles = "Failed to install TS installation path files!";
        public const string FailedToInstallTSInstallationPathFiles_Finnish = "Virhe kopioitaessa tiedostoja TS-asennushakemistoon!";

        /// <summary>
        /// This pair and the environment messages after it concern choosing environments rather
        /// than copying files.
        /// </summary>
        public const string ProblemAddingEnvironmentCheckBoxes = "Problem adding environment checkBoxes.";
        public const string ProblemAddingEnvironmentCheckBoxes_Finnish = "Maaympäristöjen listaus epäonnistui.";

        public const string EnvironmentDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory = "The environment directory you selected does not exist.\nPlease select a valid directory.";
        public const string EnvironmentDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory_Finnish = "Valitsemasi maaympäristön hakemistoa ei löydy.\nOle hyvä ja valitse todellinen hakemisto.";

        public const string PleaseSelectValidEnvironmentPath = "Please select a valid environment path!";
        public const string PleaseSelectValidEnvironmentPath_Finnish = "Ole hyvä ja valitse oikea ympäristöpolku!";

        /// <summary>
        /// The first line repeats the PleaseSelectValidEnvironmentPath text, in English and in
        /// Finnish, and a second line after \n adds the reason: the chosen path holds no
        /// environments.
        /// </summary>
        public const string PleaseSelectValidEnvironmentPathTheChosenPathDoesNotContainAnyEnvironments = "Please select a valid environment path!\nThe choosen path doesnt contain any environments.";
        public const string PleaseSelectValidEnvironmentPathTheChosenPathDoesNotContainAnyEnvironments_Finnish = "Ole hyvä ja valitse oikea ympäristöpolku!\nValitsemasi hakemisto ei sisällä yhtään maaympäristöä.";

        /// <summary>
        /// This is a single-word pair like Error, with no punctuation.
        /// </summary>
        public const string Warning = "Warning";
        public const string Warning_Finnish = "Varoitus";

        /// <summary>
        /// The English text writes the count as the digit 1, while the Finnish text spells the
        /// number out as a word.
        /// </summary>
        public const string PleaseSelectAtLeastOneEnvironmentFromTheEnvironmentList = "Please select at least 1 environment from the environment list!";
        public const string PleaseSelectAtLeastOneEnvironmentFromTheEnvironmentList_Finnish = "Ole hyvä ja valitse ainakin yksi maaympäristö listasta!";
    }
}
