// Stand-in for UnityEngine (Unity engine): a new start of the player loads the game's scripts afresh, so their static
// fields hold what their initializers gave them. StandInPlayer.Reset is such a new start: the first call records the
// static fields of the game's assembly (Assembly-CSharp), every later one puts those values back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class StandInStatics
    {
        static List<(FieldInfo field, object value)> s_Saved;

        internal static void Restart()
        {
            if (s_Saved != null)
            {
                foreach ((FieldInfo field, object value) in s_Saved) field.SetValue(null, Copy(value));
                return;
            }
            s_Saved = new List<(FieldInfo, object)>();
            Assembly game;
            try { game = Assembly.Load("Assembly-CSharp"); } catch (Exception) { return; }
            Type[] types;
            try { types = game.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
            foreach (Type t in types)
            {
                if (t == null || t.ContainsGenericParameters) continue;
                var fields = new List<(FieldInfo, object)>();
                try
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.IsInitOnly) fields.Add((f, Copy(f.GetValue(null))));
                }
                catch (Exception) { continue; }
                s_Saved.AddRange(fields);
            }
        }

        // Arrays and collections are copied, so what a run writes into them does not reach the record.
        static object Copy(object value)
        {
            if (value is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length && copy.Rank == 1; i++)
                    if (copy.GetValue(i) is Array inner) copy.SetValue(Copy(inner), i);
                return copy;
            }
            if (value is ICollection && value.GetType().IsGenericType)
                try { return Activator.CreateInstance(value.GetType(), value); } catch (Exception) { }
            return value;
        }
    }
}
