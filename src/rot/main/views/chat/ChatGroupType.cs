/*
 * Chat channels, with NORMAL as 0 and GUILD as 1.
 */
namespace rot.main.views.chat
{
    public enum ChatGroupType
    {
        NORMAL, // = 0,
        GUILD //  = 1
    }
}
