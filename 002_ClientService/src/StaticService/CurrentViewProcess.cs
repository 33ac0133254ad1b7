/*
 * Names the view stages from initialization through before-login to successful login, numbered 0
 * to 2.
 */
namespace Client.Service.StaticService {
    public enum CurrentViewProcess {
        Init = 0,
        BeforeLogin = 1,
        LoginSuccessed = 2,
    }
}
