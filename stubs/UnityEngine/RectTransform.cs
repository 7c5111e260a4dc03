// Stand-in for UnityEngine (Unity engine): RectTransform, the UI transform every GameObject here carries.
// Anchors and pivot are taken as the centre of the parent: anchoredPosition is the local position's x/y.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        Vector2 m_SizeDelta = new Vector2(100f, 100f);

        internal RectTransform() { }

        internal void CopyValues(RectTransform src)
        {
            CopyTransformValues(src);
            m_SizeDelta = src.m_SizeDelta;
        }

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector2 sizeDelta
        {
            get => m_SizeDelta;
            set => m_SizeDelta = value;
        }

        public Vector2 offsetMin
        {
            get => new Vector2(anchoredPosition.x - m_SizeDelta.x * 0.5f, anchoredPosition.y - m_SizeDelta.y * 0.5f);
            set => SetOffsets(value, offsetMax);
        }

        public Vector2 offsetMax
        {
            get => new Vector2(anchoredPosition.x + m_SizeDelta.x * 0.5f, anchoredPosition.y + m_SizeDelta.y * 0.5f);
            set => SetOffsets(offsetMin, value);
        }

        void SetOffsets(Vector2 min, Vector2 max)
        {
            m_SizeDelta = new Vector2(max.x - min.x, max.y - min.y);
            anchoredPosition = new Vector2((min.x + max.x) * 0.5f, (min.y + max.y) * 0.5f);
        }
    }
}
