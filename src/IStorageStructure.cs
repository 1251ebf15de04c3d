/*
 * Contract for a priority store of CellPos nodes. It supports push, pull and pop, priority
 * updates, a priority comparison and a map from each node to an index.
 */
using rot.utils;

public interface IStorageStructure
{
    void Reset();

    void Push(CellPos node);

    CellPos Pull();

    CellPos Pop();

    void UpdatePriority(CellPos node);

    bool IsEmpty();
    int GetNodeToIndex(CellPos node);
    void SetNodeToIndex(CellPos node, int index);

    bool HasHigherPriority(CellPos a, CellPos b);
}
