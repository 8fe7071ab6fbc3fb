/*
 * Contract for opening a message view and writing text to it.
 */
namespace TALDAVEL.Framework.Platform.Interface
{
    public interface IOutPutMsg
    {
        void OpenMsgView(bool isAutoClose);
        void OutPutMsg(string strMsg);
    }
}
