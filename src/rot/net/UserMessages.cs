/*
 * Keeps the player's message array and supports lookup, removal and insertion by message id,
 * rebuilding the array on each change.
 */
using System.Collections.Generic;

namespace rot.net
{
    public class UserMessages
    {
        public Message[] messages;

        public UserMessages()
        {

        }

        public Message findMessageById(int id)
        {
            // Linear scan that returns the first message with the id, or null when none matches or
            // the array is empty.
            for (int count = messages.Length, i = 0; i < count; i++)
            {
                Message message = messages[i];
                if (message.id == id)
                {
                    return message;
                }
            }
            return null;
        }

        public void RemoveMessage(int id)
        {
            List<Message> list = new List<Message>();
            for (int count = messages.Length, i = 0; i < count; i++)
            {
                Message message = messages[i];
                // All messages with the id are dropped; an id that is not present leaves the
                // contents unchanged.
                if (message.id != id)
                {
                    list.Add(message);
                }
            }
            messages = list.ToArray();
        }

        public void AddMessage(Message mess)
        {
            // A message whose id already exists is ignored, so ids stay unique as long as every
            // addition comes through here.
            bool isNew = findMessageById(mess.id) == null;
            if (isNew)
            {
                Message[] tempArray = new Message[messages.Length + 1];
                for (int i = 0; i < messages.Length; i++)
                {
                    tempArray[i] = messages[i];
                }
                tempArray[messages.Length] = mess;
                messages = tempArray;
            }
        }
    }
}
