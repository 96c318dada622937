// Complete-linkage hierarchical clustering, ported from fastcluster: the
// nearest-neighbour-chain ("NN-chain") core, the R-style dendrogram
// generation, and the cluster cutting routines (`cutree_k` / `cutree_cdist`).
//
// The complete-linkage update:
//
//   d(C1 ∪ C2, C3) = max(d(C1, C3), d(C2, C3))
namespace AIRender.Diarization;

/// <summary>
/// Speaker clustering over row-major feature rows: rows are compared by cosine distance, merged by
/// complete linkage, and the tree is cut into 0-based labels.
/// </summary>
public static class FastClustering
{
    /// <summary>
    /// `features` holds numRows x numCols floats and is L2-normalized in place, so the caller's
    /// buffer changes. NumClusters &gt; 0 wins over Threshold.
    /// </summary>
    public static int[] Cluster(Span<float> features, int numRows, int numCols, FastClusteringOptions config)
    {
        if (numRows <= 0)
        {
            return Array.Empty<int>();
        }

        if (numRows == 1)
        {
            // A single row is one cluster with label 0; the tree code below needs at least two
            // rows.
            return new int[1];
        }

        // L2-normalize each row
        for (var i = 0; i < numRows; ++i)
        {
            var start = i * numCols;

            Span<float> row = features.Slice(start, numCols);

            var normed = 0.0f;
            for (var k = 0; k < numCols; ++k)
            {
                normed += row[k] * row[k];
            }

            normed = MathF.Sqrt(normed);

            // All-zero rows stay zero; their dot product with every row is 0, so their distance to
            // everything is 1.
            if (normed > 0)
            {
                for (var k = 0; k < numCols; ++k)
                {
                    row[k] /= normed;
                }
            }
        }

        // Condensed upper triangle in Dindex order. For n = 4 it has 6 entries:
        // (0,1),(0,2),(0,3),(1,2),(1,3),(2,3).
        var distance = new double[numRows * (numRows - 1) / 2];

        var ij = 0;
        for (var i = 0; i != numRows; ++i)
        {
            Span<float> row_i = features.Slice(i * numCols, numCols);

            for (var j = i + 1; j != numRows; ++j)
            {
                Span<float> row_j = features.Slice(j * numCols, numCols);

                var dot_product = 0.0f;
                for (var k = 0; k < numCols; ++k)
                {
                    dot_product += row_i[k] * row_j[k];
                }

                var d = 1.0 - dot_product;

                if (d < 0.0)
                {
                    // it might be -1e-23, we need to correct it here. note that
                    // cosine_distance is in the range [0, 2]
                    d = 0.0;
                }

                distance[ij++] = d;
            }
        }

        // num_rows-1 merges, each with two cluster labels
        var merge = new int[2 * (numRows - 1)];
        var dist = new double[numRows - 1]; // fastcluster's `height`

        HclustFastComplete(numRows, distance, merge, dist);

        var clusterLabels = new int[numRows];

        if (config.NumClusters > 0)
        {
            CutreeK(numRows, merge, config.NumClusters, clusterLabels);
        }
        else
        {
            CutreeCdist(numRows, merge, dist, config.Threshold, clusterLabels);
        }

        return clusterLabels;
    }

    // Complete-linkage clustering of `n` objects. `distmat` has n(n-1)/2
    // entries in the `Dindex()` layout; it is updated in place. It must not
    // contain NaN values. On return `merge[0 .. 2(n-1)]` holds, for each step,
    // the two clusters merged (R-style labels) and `height[0 .. n-1]` the
    // merge heights.
    internal static void HclustFastComplete(int n, double[] distmat, int[] merge, double[] height)
    {
        // The n-1 mergers, as (Node1, Node2, Dist) triples.
        var nodes = NnChainCoreComplete(n, distmat);

        // Order the nodes by dist and give them R-style labels in `merge`.
        GenerateRDendrogram(merge, height, nodes, n);
    }

    // Index of the entry `X[r, c]` (0-based, `r < c`) in the condensed
    // distance matrix `distmat`.
    private static int Dindex(int n, int r, int c) => (((2 * n - 3) - r) * r) / 2 + c - 1;

    // The NN-chain core for complete linkage. Returns the `n-1` mergers as
    // `(Node1, Node2, Dist)` triples in merge order, with clusters named by
    // their surviving 0-based index. `d` is updated in place.
    //
    // The surviving clusters form a linked list: `succ[i]` is the next
    // surviving index, `pred[i]` the previous one, and `start` the head.
    private static Node[] NnChainCoreComplete(int n, double[] d)
    {
        foreach (var v in d)
        {
            if (double.IsNaN(v))
            {
                throw new ArgumentException("distance matrix contains NaN");
            }
        }

        // Output buffer (paired nodes).
        var nodes = new List<Node>(n - 1);

        // The NN chain itself
        // (see <https://en.wikipedia.org/wiki/Nearest-neighbor_chain_algorithm>).
        var NN_chain = new int[n];
        var NN_chain_tip = 0; // number of elements in the chain

        // Both arrays have n + 1 slots, so the last active cluster's successor is n. That sentinel
        // ends every `< n` loop.
        var succ = new int[n + 1];
        var pred = new int[n + 1];
        var start = 0; // start_idx

        void Remove(int idx)
        {
            if (idx == start)
            {
                start = succ[idx];
            }
            else
            {
                succ[pred[idx]] = succ[idx];
                pred[succ[idx]] = pred[idx];
            }
            succ[idx] = 0;
        }

        for (var i = 0; i < n; i++)
        {
            pred[i + 1] = i;
            succ[i] = i + 1;
        }

        for (var j = 0; j < (n - 1); j++)
        {
            // `i` = current chain element, `j_` = NN candidate,
            // `d_min` = distance dist(i, j_).
            int i, j_, next_j;
            double d_min;

            // With three or fewer entries left, the chain restarts from the head of the list.
            if (NN_chain_tip <= 3)
            {
                NN_chain[0] = i = start;
                NN_chain_tip = 1;

                // Fewer than n - 1 merges have been done, so at least two clusters are still
                // active.
                j_ = succ[i]; // there are always at least two active clusters here
                d_min = d[Dindex(n, i, j_)];
                for (next_j = succ[j_]; next_j < n; next_j = succ[next_j])
                {
                    if (d[Dindex(n, i, next_j)] < d_min)
                    {
                        d_min = d[Dindex(n, i, next_j)];
                        j_ = next_j;
                    }
                }
            }
            else
            {
                // The merged pair fills the last two slots. Stepping back three resumes from the
                // link before them and reuses its stored distance as the starting candidate.
                NN_chain_tip -= 3;
                i = NN_chain[NN_chain_tip - 1];
                j_ = NN_chain[NN_chain_tip];
                d_min = i < j_ ? d[Dindex(n, i, j_)] : d[Dindex(n, j_, i)];
            }

            do
            {
                NN_chain[NN_chain_tip] = j_;

                // Find the nearest neighbour of `j_` among the active clusters;
                // ties keep the current candidate.
                for (var ii = start; ii < j_; ii = succ[ii])
                {
                    if (d[Dindex(n, ii, j_)] < d_min)
                    {
                        d_min = d[Dindex(n, ii, j_)];
                        i = ii;
                    }
                }
                for (var ki = succ[j_]; ki < n; ki = succ[ki])
                {
                    if (d[Dindex(n, j_, ki)] < d_min)
                    {
                        d_min = d[Dindex(n, j_, ki)];
                        i = ki;
                    }
                }
                j_ = i;
                i = NN_chain[NN_chain_tip++];
            }
            while (j_ != NN_chain[NN_chain_tip - 2]); // until i and j_ are reciprocal NN

            // i and j_ are reciprocal nearest neighbours with distance d_min. Merge them.
            nodes.Add(new Node(i, j_, d_min));

            // The larger index survives and the smaller one is unlinked. Entries involving the
            // removed index are never read again.
            if (i > j_)
            {
                (i, j_) = (j_, i);
            }

            Remove(i); // cluster i absorbed into cluster j_

            // Complete-linkage update of the merged cluster `j_`:
            //   d(j_, k) = max(d(i, k), d(j_, k)) for every active cluster k.
            var k = start;
            // Dindex needs row < column, so the update runs in three ranges: k < i, i < k < j_,
            // and k > j_.
            while (k < i)
            {
                d[Dindex(n, k, j_)] = Math.Max(d[Dindex(n, k, j_)], d[Dindex(n, k, i)]);
                k = succ[k];
            }

            while (k < j_)
            {
                d[Dindex(n, k, j_)] = Math.Max(d[Dindex(n, k, j_)], d[Dindex(n, i, k)]);
                k = succ[k];
            }

            for (k = succ[j_]; k < n; k = succ[k])
            {
                d[Dindex(n, j_, k)] = Math.Max(d[Dindex(n, j_, k)], d[Dindex(n, i, k)]);
            }
        }

        return [.. nodes];
    }

    // Sort the merges by height (stable) and relabel them R-style: a negative
    // value `-(i + 1)` is leaf `i`, a positive value `s` is the cluster formed
    // at (1-based) step `s`. A union-find over the node ids maps each merged
    // leaf to the cluster it currently belongs to.
    private static void GenerateRDendrogram(int[] merge, double[] height, Node[] z2, int n)
    {
        // OrderBy is stable, so merges with equal heights keep their NN-chain order.
        var Z2 = z2
            .Select((x, idx) => (Node: x, Index: idx))
            .OrderBy(x => x.Node.Dist)
            .Select(static x => x.Node)
            .ToArray();

        // Ids 0..n-1 are leaves and n..2n-2 are merged clusters. Leaf 0 is never a parent, so a
        // parent of 0 means "root".
        var parent = new int[n > 0 ? 2 * n - 1 : 0];

        int Find(int idx)
        {
            if (parent[idx] != 0)
            {
                var p = idx;
                idx = parent[idx];
                if (parent[idx] != 0)
                {
                    do
                    {
                        idx = parent[idx];
                    }
                    while (parent[idx] != 0);

                    // path compression
                    do
                    {
                        var next = parent[p];
                        parent[p] = idx;
                        p = next;
                    }
                    while (parent[p] != idx);
                }
            }

            return idx;
        }

        var nextNode = n;
        for (var i = 0; i < n - 1; i++)
        {
            var node1 = Find(Z2[i].Node1);
            var node2 = Find(Z2[i].Node2);
            parent[node1] = parent[node2] = nextNode++;

            if (node1 > node2)
            {
                (node1, node2) = (node2, node1);
            }

            // With n = 5, leaf 3 becomes -4 and node 7 becomes 3, the cluster from step 3.
            merge[i] = node1 < n ? -node1 - 1 : node1 - n + 1;
            merge[i + n - 1] = node2 < n ? -node2 - 1 : node2 - n + 1;
            height[i] = Z2[i].Dist;
        }
    }

    // Cut the R-style dendrogram (`merge`, ascending-height node order) so
    // there are `nclust` groups — a port of `cutree_k()`. Labels are 0-based;
    // clusters are numbered in order of their smallest member.
    internal static void CutreeK(int n, int[] merge, int nclust, int[] labels)
    {
        // fewer than two or more than n clusters: everything gets label 0
        if (nclust > n || nclust < 2)
        {
            for (var i = 0; i < n; ++i)
            {
                labels[i] = 0;
            }

            return;
        }

        var verLab = new int[n]; // vertex labels
        // Applying the first n - nclust merges leaves nclust groups. verLab 0 marks a row not
        // merged yet, and k is the step label, which matches the positive merge entries.
        for (var k = 1; k <= n - nclust; ++k)
        {
            var node1 = merge[k - 1];
            var node2 = merge[(n - 1) + (k - 1)];
            if (node1 < 0 && node2 < 0)
            {
                // both nodes are singletons (not yet merged): a new cluster
                verLab[-node1 - 1] = verLab[-node2 - 1] = k;
            }
            else if (node1 < 0 || node2 < 0)
            {
                int i;
                if (node1 < 0)
                {
                    // i is the 1-based leaf number from the R-style label.
                    i = -node1;
                    node1 = node2;
                }
                else
                {
                    i = -node2;
                }

                for (var j = 0; j < n; ++j)
                {
                    if (verLab[j] == node1)
                    {
                        verLab[j] = k;
                    }
                }

                verLab[i - 1] = k;
            }
            else
            {
                for (var j = 0; j < n; ++j)
                {
                    if (verLab[j] == node1 || verLab[j] == node2)
                    {
                        verLab[j] = k;
                    }
                }
            }
        }

        // relabel clusters to be in order of smallest member
        var lab = 0;
        // Step labels stay below n - nclust + 1 <= n, so they fit this array.
        var renamer = new int[n];
        Array.Fill(renamer, -1);
        for (var i = 0; i < n; ++i)
        {
            if (verLab[i] == 0)
            {
                // Each row never merged gets a label of its own.
                labels[i] = lab++;
            }
            else
            {
                if (renamer[verLab[i]] < 0)
                {
                    renamer[verLab[i]] = lab++;
                }

                labels[i] = renamer[verLab[i]];
            }
        }
    }

    // Cut off all merges with a height ≥ `cdist` (a port of `cutree_cdist()`):
    // with `k` merges below the cut, there are `n - k` clusters.
    internal static void CutreeCdist(int n, int[] merge, double[] height, double cdist, int[] labels)
    {
        var k = 0;
        for (; k < n - 1; ++k)
        {
            // Heights are ascending. With heights [0.1, 0.3, 0.6] and cdist 0.5, k = 2 and 4 rows
            // give 2 clusters.
            if (height[k] >= cdist)
            {
                break;
            }
        }

        // If every merge is below cdist, n - k is 1 and CutreeK gives every row label 0. If k = 0,
        // every row gets its own label.
        CutreeK(n, merge, n - k, labels);
    }

    private readonly record struct Node(int Node1, int Node2, double Dist);
}
