/*
 * Adds a uniqueness check to the base file-name validation. A name found in the replaceable set of
 * taken names is rejected with its own message before the base rules are applied.
 */
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class UniqueFileNameValidator : FileNameValidator
    {
        private HashSet<string> alreadyUsedNames = new HashSet<string>();

        /// <summary>
        /// Replaces the previous names instead of merging with them. Copying into the field's own
        /// set means later changes to the passed set have no effect. Lookups use the default string
        /// comparison, which is case-sensitive.
        /// </summary>
        public void SetTakenNames(HashSet<string> takenNames)
        {
            alreadyUsedNames.Clear();
            foreach (string name in takenNames)
            {
                alreadyUsedNames.Add(name);
            }
        }
        public bool IsNameUnique(string candidateName)
        {
            return !alreadyUsedNames.Contains(candidateName);
        }
        public override string Validate(string input)
        {
           if (!IsNameUnique(input))
           {
               return StairWellInputStrings.UniqueFileNameValidatorError_NameAlreadyTaken;
           }
           return base.Validate(input);
        }
    }
}
