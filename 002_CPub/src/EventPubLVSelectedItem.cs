/*
 * Callback type carrying a sender and a PubLVSelectedItemArgs.
 */
namespace CPub
{
    public delegate void EventPubLVSelectedItem(object Sender, PubLVSelectedItemArgs e);
}
