/*
 * Login outcomes: Ok is zero and each failure has a fixed explicit value, so the numeric codes
 * stay stable.
 */
using System;

namespace Core.ClientService.Model
{
    [Serializable]
    public enum LoginResultType
    {
        Ok = 0,
        UserNameIsNull = 1,
        PasswordIsNull = 2,
        UserNameDoNotExist = 3,
        UserNameOrPasswordIsWrong = 4,
        WrongAppType = 5,
        WrongDomainType = 6,
        UserNameLocked = 7,
        EncryptionTypeNotMatch = 8
    }
}
