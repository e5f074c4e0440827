namespace RennoVo
{
    /// <summary>
    /// Index of each country's flag in the flag image list: the lower-case ISO two-letter codes in
    /// the order of the Flags resources (alphabetical, "zz" for unknown last).
    /// </summary>
    public enum CountryImages : int
    {
        ad, ae, af, ag, ai, al, am, an, ao, aq, ar, @as, at, au, aw, az, ba, bb, bd, be,
        bf, bg, bh, bi, bj, bm, bn, bo, br, bs, bt, bv, bw, by, bz, ca, cc, cf, cg, ch,
        ci, ck, cl, cm, cn, co, cr, cu, cv, cx, cy, cz, de, dj, dk, dm, @do, dz, ec, ee,
        eg, er, es, et, eu, fi, fj, fk, fm, fo, fr, ga, gb, gd, ge, gf, gh, gi, gl, gm,
        gn, gp, gq, gr, gs, gt, gu, gw, gy, hk, hm, hn, hr, ht, hu, id, ie, il, @in, io,
        iq, ir, @is, it, jm, jo, jp, ke, kg, kh, ki, km, kn, kp, kr, kw, ky, kz, la, lb,
        lc, li, lk, lr, ls, lt, lu, lv, ly, ma, mc, md, mg, mh, mk, ml, mm, mn, mo, mp,
        mq, mr, ms, mt, mu, mv, mw, mx, my, mz, na, nc, ne, nf, ng, ni, nl, no, np, nr,
        nu, nz, om, pa, pe, pf, pg, ph, pk, pl, pm, pn, pr, pt, py, qa, re, ro, rs, ru,
        rw, sa, sb, sc, sd, se, sg, sh, si, sj, sk, sl, sm, sn, so, sr, st, sv, sy, sz,
        tc, td, tf, tg, th, tj, tk, tm, tn, to, tr, tt, tv, tw, tz, ua, ug, uk, um, us,
        uy, uz, va, vc, ve, vg, vi, vn, vu, wf, ws, ye, yt, yu, za, zm, zr, zw, zz
    }
}
