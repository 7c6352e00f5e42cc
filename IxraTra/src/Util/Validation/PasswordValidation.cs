using System.Globalization;
using System.Windows.Controls;

namespace IxraTra.Util.Validation
{
    public class PasswordValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty(value as string))
                return new ValidationResult(false, "Password is required.");
            return ValidationResult.ValidResult;
        }
    }
}
