/// <summary>
/// The Variational Bayes HMM over diarization posteriors, after pyannote's
/// `VBxClustering`. Variational EM over posteriors γ: each is Gaussian in the
/// PLDA-transformed features, with speaker means in the PLDA between-space, and a
/// speaker prior π so redundant clusters collapse to low weight. The initial
/// posteriors come from an AHC start, smoothed by exp(initSmoothing).
/// </summary>
public static class Vbx
{
    /// <summary>
    /// The full pyannote clustering step: VBx from an AHC start, stop at
    /// convergence, dense-relabel. <paramref name="ahcInit"/> is
    /// <see cref="AhcInit"/> output (dense already).
    /// </summary>
    public static int[] Cluster(
        int[] ahcInit, double[,] fea, IReadOnlyList<double> phi,
        double fa, double fb, int maxIters = 20, double initSmoothing = 7.0)
    {
        // S is the number of AHC clusters; labels are assumed dense, from 0 to S−1.
        int n = fea.GetLength(0), S = ahcInit.Max() + 1;
        var gamma0 = new double[n, S];
        // Each row gives its AHC cluster weight e^7 ≈ 1096.6 and every other cluster weight 1,
        // normalised. With S=3 that is about 0.998 against 0.0009 each.
        double eps = Math.Exp(initSmoothing), off = 1.0;
        double norm = eps + (S - 1) * off;
        for (int i = 0; i < n; i++)
            for (int s = 0; s < S; s++)
                gamma0[i, s] = (s == ahcInit[i] ? eps : off) / norm;
        var pi = new double[S];
        for (int s = 0; s < S; s++) pi[s] = 1.0 / S;
        // gamma0 is updated in place by VBx, and the hard labels below are read from the result.
        VBx(fea, phi, gamma0, pi, fa, fb, maxIters, epsilon: 1e-4);

        var hard = new int[n];
        for (int i = 0; i < n; i++)
        {
            int best = 0;
            for (int s = 1; s < S; s++) if (gamma0[i, s] > gamma0[i, best]) best = s;
            hard[i] = best;
        }
        // Clusters that the prior has emptied receive no argmax, so the surviving labels are
        // compacted to 0..k−1.
        return Dense(hard);
    }

    /// <summary>
    /// VBx: X is [T × D] (PLDA-space features), pi the speaker prior (sums to 1),
    /// gamma the smoothed AHC initialisation. Returns nothing — gamma is updated in
    /// place, pi adapts over iterations.
    /// </summary>
    private static void VBx(double[,] X, IReadOnlyList<double> phi, double[,] gamma, double[] pi,
                            double fa, double fb, int maxIters, double epsilon = 1e-4)
    {
        int T = X.GetLength(0), D = X.GetLength(1), S = pi.Length;
        var G = new double[T];
        for (int t = 0; t < T; t++)
        {
            double s = 0;
            for (int d = 0; d < D; d++) s += X[t, d] * X[t, d];
            // G is the log density of each frame under a standard normal in D dimensions. It is
            // the same for every speaker, so it cancels in gamma but still counts in ll.
            G[t] = -0.5 * (s + D * Math.Log(2 * Math.PI));
        }
        var V = new double[D];                       // sqrt(Phi)
        // phi must be non-negative; a negative value gives NaN here.
        for (int d = 0; d < D; d++) V[d] = Math.Sqrt(phi[d]);
        var rho = new double[T, D];
        for (int d = 0; d < D; d++)
            for (int t = 0; t < T; t++) rho[t, d] = X[t, d] * V[d];

        var invL = new double[S, D];
        var alpha = new double[S, D];
        var log_p = new double[T, S];
        double oldLl = 0;

        for (int ii = 0; ii < maxIters; ii++)
        {
            var Ns = new double[S];                  // expectation of speaker sizes
            for (int s = 0; s < S; s++)
            {
                double sum = 0;
                for (int t = 0; t < T; t++) sum += gamma[t, s];
                Ns[s] = sum;
            }
            for (int s = 0; s < S; s++)
                for (int d = 0; d < D; d++)
                    invL[s, d] = 1.0 / (1.0 + fa / fb * Ns[s] * phi[d]);
            for (int s = 0; s < S; s++)
                for (int d = 0; d < D; d++)
                {
                    double acc = 0;
                    for (int t = 0; t < T; t++) acc += gamma[t, s] * rho[t, d];
                    alpha[s, d] = fa / fb * invL[s, d] * acc;
                }

            // log_p' = fa * (rho·alpha^T - 0.5 Σ_d (invL+alpha^2) phi + G)
            var c = new double[S];
            for (int s = 0; s < S; s++)
            {
                double sum = 0;
                for (int d = 0; d < D; d++) sum += (invL[s, d] + alpha[s, d] * alpha[s, d]) * phi[d];
                c[s] = sum;
            }
            for (int t = 0; t < T; t++)
                for (int s = 0; s < S; s++)
                {
                    double dot = 0;
                    for (int d = 0; d < D; d++) dot += rho[t, d] * alpha[s, d];
                    log_p[t, s] = fa * (dot - 0.5 * c[s] + G[t]);
                }

            // responsibilities with the speaker prior; logsumexp-normalised gamma
            double ll = 0;
            for (int t = 0; t < T; t++)
            {
                double mx = double.NegativeInfinity;
                for (int s = 0; s < S; s++)
                {
                    // The 1e-8 keeps the log finite once a speaker's prior collapses to 0.
                    log_p[t, s] += Math.Log(pi[s] + 1e-8);
                    if (log_p[t, s] > mx) mx = log_p[t, s];
                }
                double sum = 0;
                // Subtracting the row maximum before exp prevents overflow; lse is the log
                // normaliser.
                for (int s = 0; s < S; s++) sum += Math.Exp(log_p[t, s] - mx);
                double lse = mx + Math.Log(sum);
                ll += lse;
                for (int s = 0; s < S; s++) gamma[t, s] = Math.Exp(log_p[t, s] - lse);
            }

            // M-step: speaker priors, normalised to sum to 1.
            var piSum = new double[S];
            double piTot = 0;
            for (int s = 0; s < S; s++)
            {
                double q = 0;
                for (int t = 0; t < T; t++) q += gamma[t, s];
                piSum[s] = q; piTot += q;
            }
            // Each gamma row sums to 1, so piTot equals T.
            for (int s = 0; s < S; s++) pi[s] = piSum[s] / piTot;

            var L = new double[D];
            for (int d = 0; d < D; d++)
            {
                double sum = 0;
                // This is the KL term of the speaker-mean posteriors against their prior, which
                // enters the ELBO scaled by fb/2.
                for (int s = 0; s < S; s++) sum += Math.Log(invL[s, d]) - invL[s, d] - alpha[s, d] * alpha[s, d] + 1;
                L[d] = sum;
            }
            double newLl = ll + fb * 0.5 * L.Sum();

            // The first iteration has no previous value to compare with. The loop stops on a gain
            // below epsilon, and also on any decrease.
            if (ii > 0 && newLl - oldLl < epsilon) break;
            oldLl = newLl;
        }
    }

    /// <summary>
    /// The AHC stage on plain Euclidean distance: closest pair first, size-weighted
    /// centroid linkage, stop past the threshold. Returns dense labels.
    /// </summary>
    public static int[] AhcInit(IReadOnlyList<float[]> unit, double threshold)
    {
        int n = unit.Count;
        if (n == 0) return [];
        if (n == 1) return [0];
        int dim = unit[0].Length;
        var centroid = new double[n][];
        var size = new int[n];
        var alive = new bool[n];
        var map = new int[n];
        for (int i = 0; i < n; i++)
        {
            centroid[i] = new double[dim];
            for (int d = 0; d < dim; d++) centroid[i][d] = unit[i][d];
            size[i] = 1; alive[i] = true; map[i] = i;
        }
        while (true)
        {
            double best = double.PositiveInfinity;
            int bi = -1, bj = -1;
            for (int i = 0; i < n; i++)
            {
                if (!alive[i]) continue;
                for (int j = i + 1; j < n; j++)
                {
                    if (!alive[j]) continue;
                    double s = 0;
                    for (int d = 0; d < dim; d++) { double df = centroid[i][d] - centroid[j][d]; s += df * df; }
                    if (s < best) { best = s; bi = i; bj = j; }
                }
            }
            // The threshold is compared with the Euclidean distance, while the search minimises
            // the squared distance, which gives the same pair.
            if (bi < 0 || Math.Sqrt(best) > threshold) break;
            int wi = size[bi], wj = size[bj];
            // Centroid linkage is weighted by size, so the merged centroid is the mean of all
            // member vectors.
            for (int d = 0; d < dim; d++) centroid[bi][d] = (wi * centroid[bi][d] + wj * centroid[bj][d]) / (wi + wj);
            size[bi] = wi + wj;
            alive[bj] = false;
            // Every point mapped to the absorbed cluster moves with it; the map ends up holding
            // surviving indices, which Dense then compacts.
            for (int k = 0; k < n; k++) if (map[k] == bj) map[k] = bi;
        }
        return Dense(map);
    }

    private static int[] Dense(int[] label)
    {
        var remap = new Dictionary<int, int>();
        var outl = new int[label.Length];
        // Labels are renumbered in ascending order of their old values, so the result is
        // deterministic.
        foreach (var l in label.Distinct().Order()) remap[l] = remap.Count;
        for (int i = 0; i < label.Length; i++) outl[i] = remap[label[i]];
        return outl;
    }
}
