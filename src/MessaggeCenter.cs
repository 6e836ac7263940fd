/*
 * Keeps a static, process-wide table from message type to a combined delegate: AddListener chains
 * handlers onto a type's entry, RemoveListener unchains them and drops the entry once empty, and
 * Broadcast invokes the chain for a type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MessaggeCenter
{
    private static Dictionary<MessageType, Delegate> m_MessageCenter = new Dictionary<MessageType, Delegate>();
    public static void AddListener(MessageType messageType, CallBack callBack)
    {
        if (!m_MessageCenter.ContainsKey(messageType))
        {
            m_MessageCenter.Add(messageType, null);
        }
        // Combining onto the null placeholder yields just callBack; later additions append, so
        // handlers run in subscription order.
        m_MessageCenter[messageType] = (CallBack)m_MessageCenter[messageType] + callBack;
    }
    public static void RemoveListener(MessageType messageType, CallBack callBack)
    {
        // Throws when the stored chain's runtime type differs from callBack's, such as an entry
        // holding a CallBack<T>.
        if (m_MessageCenter != null && m_MessageCenter.ContainsKey(messageType) && m_MessageCenter[messageType].GetType() != callBack.GetType())
        {
            throw new Exception("两个方法类型不一致");
        }
        if (m_MessageCenter.ContainsKey(messageType))
        {
            m_MessageCenter[messageType] = (CallBack)m_MessageCenter[messageType] - callBack;
            // Subtracting the last handler leaves null, so the key is removed and a later
            // AddListener starts fresh.
            if (m_MessageCenter[messageType] == null)
            {
                m_MessageCenter.Remove(messageType);
            }
        }
    }
    public static void AddListener<T>(MessageType messageType, CallBack<T> callBack)
    {
        if (!m_MessageCenter.ContainsKey(messageType))
        {
            m_MessageCenter.Add(messageType, null);
        }
        m_MessageCenter[messageType] = (CallBack<T>)m_MessageCenter[messageType] + callBack;
    }
    public static void Broadcast(MessageType messageType)
    {
        if (m_MessageCenter.TryGetValue(messageType, out Delegate d))
        {
            // A stored delegate of another type casts to null, so nothing runs.
            CallBack callBack = d as CallBack;
            if (callBack != null)
            {
                callBack();
            }
        }
    }
}
