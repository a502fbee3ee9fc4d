using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Additional custom validation logic for enumerators constrained by EnumText attributes.
    /// Allows for an enumerator to implement additional validation logic if EnumText
    /// alone is not descriptive enough, or does not accurate support additional logic.
    /// e.g. non-alpha characters are not allowed in EnumText
    /// </summary>
    public interface IEnumTextValidator
    {
        /// <summary>
        /// called by validation logic during MultiplierTextBox.IsValidValue
        /// </summary>
        /// <param name="enumMember">The enumerator the logic is to be applied to.</param>
        /// <returns>Validity of the enumerator.</returns>
        bool IsValidEnumMember(Enum enumMember);
    }
}
