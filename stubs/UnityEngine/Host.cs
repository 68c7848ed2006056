// Stand-in for the Unity engine, not Unity's code: the host's part, used by the start and the
// tests alone. It plays frames as the engine would and wires a component as a scene file would.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Empties the scene, the saved settings and the device for a fresh start.</summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            PlayerPrefs.DeleteAll();
            Input.keysDown.Clear();
            Input.keysHeld.Clear();
            Input.axes.Clear();
            Input.touches.Clear();
            Application.Reset();
            Time.deltaTime = 0;
            Screen.width = 1280;
            Screen.height = 720;
        }

        /// <summary>
        /// One frame: Start once on behaviours that have not started, then Update and LateUpdate on
        /// every enabled behaviour of every active object. The keys pressed for it are then let go.
        /// </summary>
        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                GameObject.Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                GameObject.Call(behaviour, "Update");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                GameObject.Call(behaviour, "LateUpdate");
            }
            Input.keysDown.Clear();
        }

        private static MonoBehaviour[] Running()
        {
            return GameObject.scene.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled)
                .ToArray();
        }

        /// <summary>
        /// A scene file's links for one component: each public field still null gets the scene's
        /// object of that name (a GameObject or Transform field), the scene's component of that type
        /// (a game script, wired in turn when it is new), or a new object named after the field with
        /// that component. Arrays and other fields stay as set.
        /// </summary>
        public static void Wire(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.GetValue(component) != null)
                {
                    continue;
                }
                Type type = field.FieldType;
                if (type == typeof(GameObject) || type == typeof(Transform))
                {
                    GameObject go = GameObject.scene.Find(g => g.name == field.Name) ?? new GameObject(field.Name);
                    field.SetValue(component, type == typeof(GameObject) ? go : go.transform);
                }
                else if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Assembly != typeof(Host).Assembly)
                {
                    Component found = GameObject.scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
                    if (found == null)
                    {
                        found = new GameObject(field.Name).AddComponent(type);
                        Wire(found);
                    }
                    field.SetValue(component, found);
                }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    field.SetValue(component, new GameObject(field.Name).AddComponent(type));
                }
            }
        }
    }
}
