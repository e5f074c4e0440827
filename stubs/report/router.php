<?php
/*
 * Stand-in for the maker's error report service, which the error report's "Send & Close" posts
 * the error's text to (field "error"; the client's setting RENNOVO_REPORT_URL, by default
 * http://127.0.0.1:8121/). It keeps each report it receives as a file of its folder
 * (report-TIME-ID.txt, the text as posted) and answers as the error report reads the reply: a
 * first byte 0 when the report was kept, 1 when the post held none.
 *   php -S 127.0.0.1:8121 -t FOLDER stubs/report/router.php
 */

if ($_SERVER['REQUEST_METHOD'] !== 'POST' || !isset($_POST['error'])) {
    echo "\x01";
    exit;
}
file_put_contents($_SERVER['DOCUMENT_ROOT'] . '/report-' . date('YmdHis') . '-' . uniqid() . '.txt', $_POST['error']);
echo "\x00";
